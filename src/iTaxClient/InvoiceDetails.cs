/*
 * Two public VAT-number fields, both empty strings by default.
 */
namespace iTaxClient
{
    public class InvoiceDetails
    {
        public string IssuerVatNumber = string.Empty;
        public string ReceiverVatNumber = string.Empty;
    }
}
