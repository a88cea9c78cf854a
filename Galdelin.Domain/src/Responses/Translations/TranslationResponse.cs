/*
 * One translated Text for a TranslationKey and an integer Culture code.
 */
using System;

namespace Galdelin.Domain.Responses.Translations;

public class TranslationResponse
{
    public Guid TranslationKey { get; set; }
    public int Culture { get; set; }
    public string Text { get; set; }
}
