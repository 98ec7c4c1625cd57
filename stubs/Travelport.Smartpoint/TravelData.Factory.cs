// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Travelport.Smartpoint.Helpers.PNR;

namespace Travelport.TravelData.Factory
{
    public class SessionedCommunicationFactory
    {
        private static readonly List<string> sentEntries = new List<string>();

        // Every factory records into the same list.
        public List<string> SentEntries
        {
            get { return sentEntries; }
        }

        /// <summary>
        /// Here the entry is only recorded and no response lines return; the real host sends it.
        /// </summary>
        public ReadOnlyCollection<string> SendTerminalCommand(string command)
        {
            sentEntries.Add(command);
            return new ReadOnlyCollection<string>(new List<string>());
        }
    }

    // The PNR changes are applied straight to PnrHelper.Instance.CurrentBookingFile.
    public class GalileoDesktopFactory : SessionedCommunicationFactory
    {
        public void CustomerEmailAddressesAdd(Collection<BookingFileEmailAddress> emailAddresses)
        {
            PnrHelper.Instance.CurrentBookingFile.EmailAddresses.AddRange(emailAddresses);
        }

        public void CustomerDeliveryAddressAdd(Address address)
        {
            PnrHelper.Instance.CurrentBookingFile.DeliveryAddress = address;
        }

        public void CustomerDeliveryAddressModify(Address address)
        {
            PnrHelper.Instance.CurrentBookingFile.DeliveryAddress = address;
        }

        public void CustomerFormOfPaymentAdd(FormOfPayment formOfPayment)
        {
            PnrHelper.Instance.CurrentBookingFile.FormOfPayment = formOfPayment;
        }

        public void GeneralRemarkAdd(BookingFileRemark remark)
        {
            PnrHelper.Instance.CurrentBookingFile.GeneralRemarks.Add(remark);
        }

        public void InvoiceRemarkAdd(BookingFileInvoiceRemark remark)
        {
            PnrHelper.Instance.CurrentBookingFile.InvoiceRemarks.Add(remark);
        }
    }
}
