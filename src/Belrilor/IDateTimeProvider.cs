/*
 * Exposes Now and UtcNow as DateTime properties, so callers can take the time from a replaceable
 * source.
 */
namespace Belrilor
{
    using System;

    public interface IDateTimeProvider
    {
        DateTime Now { get; }
        DateTime UtcNow { get; }
    }
}
