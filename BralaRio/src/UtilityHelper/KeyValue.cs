namespace BralaRio.UtilityHelper
{
    /// <summary>A key and its value, e.g. one HTTP header.</summary>
    public class KeyValue<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }

        public KeyValue(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }
    }
}
