namespace Tobii.Common.KeyValuePair
{
    /// <summary>
    /// An object that can hand its values to an <see cref="IKeyValuePairTarget"/>.
    /// </summary>
    public interface IKeyValuePairSource
    {
        /// <summary>
        /// Adds this object's values to the given target, one key-value pair at a time.
        /// </summary>
        /// <param name="target">The target that receives the pairs.</param>
        void PopulateKeyValuePairTarget(IKeyValuePairTarget target);
    }
}
