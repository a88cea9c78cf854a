/*
 * Installation defaults. AccountTemplateId has a fixed Guid default from the property initializer.
 */
using System;

namespace Galdelin.Domain.Configuration
{
    public class InstallationSettings
    {
        public long? DealerGeenKlantGegevensAccountId { get; set; }

        public Guid? AccountTemplateId { get; set; } = Guid.Parse("1602FE1B-9094-497B-AFA6-0BEFED507214");
    }
}
