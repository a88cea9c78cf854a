/*
 * Models a CRM product with its group, plan prices and category links, using nested classes for
 * each piece. Each Productplanproduct pairs a product with a plan and an optional price. Its
 * Product repeats the outer scalar members but has no plan or category arrays, so the product
 * graph stops one level below the top.
 */
using Galdelin.Domain.Responses.CRM.Accounts;

namespace Galdelin.Domain.Responses.CRM.Products;

public class ProductCrmResponse : CrmBaseResponse
{
    public string Type { get; set; }
    public string Billingtype { get; set; }
    public string Code { get; set; }
    public string Ledgeraccount { get; set; }
    public string Description { get; set; }
    public string Manufacturer { get; set; }
    public string Partnumber { get; set; }
    public int? Vat { get; set; }
    public bool? Telecomvatreversed { get; set; }
    public bool? Ismainproduct { get; set; }
    /// <summary>
    /// Elements are untyped objects, so callers must check each element's runtime type before use.
    /// </summary>
    public object[] ProductCategoryProducts { get; set; }
    public Productplanproduct[] ProductPlanProducts { get; set; }
    public Productgroup ProductGroup { get; set; }

    public class Productgroup : CrmBaseResponse
    {
        public string Code { get; set; }
    }

    public class Productplanproduct : CrmBaseResponse
    {
        public Product Product { get; set; }
        public Productplan ProductPlan { get; set; }
        /// <summary>
        /// Nullable, so a plan entry without a price stays null rather than 0.
        /// </summary>
        public double? Price { get; set; }
    }

    public class Product : CrmBaseResponse
    {
        public string Type { get; set; }
        public string Billingtype { get; set; }
        public string Code { get; set; }
        public string Ledgeraccount { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public string Partnumber { get; set; }
        public int? Vat { get; set; }
        public bool? Telecomvatreversed { get; set; }
        public bool? Ismainproduct { get; set; }
        public Productgroup ProductGroup { get; set; }
    }

    public class Productplan : CrmBaseResponse
    {
        /// <summary>
        /// Only an Id/Name reference, not a full account.
        /// </summary>
        public CrmBaseResponse Invoicer { get; set; }
        public int? Default { get; set; }
    }
}
