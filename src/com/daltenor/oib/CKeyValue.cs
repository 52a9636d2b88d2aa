/*
 * Mutable pair of strings; StatisticWorker prints each pair as one line.
 */
namespace com.daltenor.oib
{
    public class CKeyValue
    {
        string keyText;
        string valueText;

        public string Key { get => keyText; set => keyText = value; }

        public string Value { get => valueText; set => valueText = value; }
    }
}
