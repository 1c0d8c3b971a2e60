/*
 * Eight string codes naming record kinds, each equal to its own name, so renaming a constant
 * should keep the value matching.
 */
namespace Kingdee.K3.SCM.Core.SRM
{
    public class SyncType
    {
        public const string Supplier = "Supplier";

        public const string Customer = "Customer";

        public const string SaleProduct = "SaleProduct";

        public const string PurProduct = "PurProduct";

        public const string POOrder = "POOrder";

        public const string SOOrder = "SOOrder";
        
        public const string Inquiry = "Inquiry";

        public const string Requirement="Requirement";
    }

    
}
