// Stand-in for Unity IAP's UnityEngine.Purchasing.Extension module types: base types only.
namespace UnityEngine.Purchasing.Extension
{
    public interface IPurchasingModule
    {
    }

    public abstract class AbstractPurchasingModule : IPurchasingModule
    {
    }
}
