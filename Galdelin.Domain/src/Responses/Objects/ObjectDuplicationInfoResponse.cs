/*
 * Records a duplication: the old object and its duplicate in basic form, when it happened, and the
 * account that made it.
 */
using System;
using Galdelin.Domain.Responses.Accounts;

namespace Galdelin.Domain.Responses.Objects;

public sealed class ObjectDuplicationInfoResponse
{
    public BasicObjectInformationResponse OldObject { get; set; }
    public BasicObjectInformationResponse DuplicatedObject { get; set; }

    public DateTime DuplicateDate { get; set; }

    public AccountResponse DuplicatedBy { get; set; }
}
