/*
 * Treats two exceptions as equal when both the short name of their type and their message match,
 * so repeated errors collapse to one entry in a set or dictionary. The hash code is built from the
 * same two values, which keeps it consistent with Equals.
 */
using System;
using System.Collections.Generic;

namespace Galdelin.NewProofing.Services.RequestProvider;

class ExceptionEqualityComparer : IEqualityComparer<Exception>
{
    public bool Equals(Exception e1, Exception e2)
    {
        if (e2 == null && e1 == null)
            return true;
        else if (e1 == null | e2 == null)
            return false;
        else if (e1.GetType().Name.Equals(e2.GetType().Name) && e1.Message.Equals(e2.Message))
            return true;

        return false;
    }

    public int GetHashCode(Exception e)
    {
        string combined = e.GetType().Name + e.Message;
        return (combined).GetHashCode();
    }
}
