/*
 * Six values; each pair of categories appears in both orders.
 */
namespace PriroTor.Utils
{
    public enum ExchangeType
    {
        ChineseAndNum,
        NumAndChinese,
        ChineseAndLetter,
        LetterAndChinese,
        NumAndLeter,
        LeterAndNum,
    }
}
