// A plain stand-in for the billing plug-in's purchase record: only what src/ reads. No billing service.
namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}
}
