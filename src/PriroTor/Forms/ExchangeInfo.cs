/*
 * Pairs a Pattern string with a NewValue string as a plain data holder.
 */
namespace PriroTor.Forms;

public class ExchangeInfo
{
	public string Pattern { get; set; }

	public string NewValue { get; set; }
}
