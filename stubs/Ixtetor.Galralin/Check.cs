// Stand-in for the Galralin framework: argument checks, written from this module's callers.
using System;

namespace Ixtetor.Galralin;

public static class Check
{
    public static T NotNull<T>(T value, string parameterName)
    {
        if (value == null)
        {
            throw new ArgumentNullException(parameterName);
        }

        return value;
    }

    public static string NotNullOrWhiteSpace(string value, string parameterName)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentException($"{parameterName} can not be null, empty or white space.", parameterName);
        }

        return value;
    }

    /// <summary>
    /// With a minimum above 0 a null or empty value fails; null passes when the minimum is 0.
    /// </summary>
    public static string Length(string value, string parameterName, int maxLength, int minLength = 0)
    {
        if (minLength > 0 && string.IsNullOrEmpty(value))
        {
            throw new ArgumentException($"{parameterName} can not be null or empty.", parameterName);
        }

        if (value != null && (value.Length > maxLength || value.Length < minLength))
        {
            throw new ArgumentException($"{parameterName} must be {minLength} to {maxLength} characters long.", parameterName);
        }

        return value;
    }
}
