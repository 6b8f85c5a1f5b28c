namespace Tobii.Common.KeyValuePair
{
    /// <summary>
    /// Receives key-value pairs from an <see cref="IKeyValuePairSource"/>.
    /// The library's caller implements it.
    /// </summary>
    public interface IKeyValuePairTarget
    {
        /// <summary>
        /// Adds one key-value pair.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        void Add(string key, object value);
    }
}
