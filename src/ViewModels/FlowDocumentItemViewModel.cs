/*
 * Stores eight pieces of display text as plain strings and raises a property-change notification
 * from every setter, so bound view elements refresh whenever a value is assigned. The
 * ViewAttribute pairs it with FlowDocumentItemView, the inline span that shows these values.
 */
using Travelport.MvvmHelper;
using Travelport.Smartpoint.Common;


namespace Dorvarex.ViewModels
{
    /// <summary>
    /// Names the view type paired with this view model, so renaming or replacing that view class
    /// means updating this type reference.
    /// </summary>
    [ViewAttribute(ViewType = typeof(Dorvarex.Views.FlowDocumentItemView))]
    public class FlowDocumentItemViewModel : Travelport.MvvmHelper.ViewModels.ViewModelBase
    {
        /// <summary>
        /// Backing fields stay null until set, and nothing parses or checks their content, so times
        /// and numbers are kept as whatever text callers assign.
        /// </summary>
        string lineNumber;
        string carrierCode;
        string origin;
        string destination;
        string startTime;
        string endTime;
        string flightNumber;
        string availableClassOfService;

        public string LineNumber
        {
            get
            {
                return lineNumber;
            }
            set
            {
                lineNumber = value;
                // The string must match the property name exactly, because bindings match
                // notifications by name, and a mismatch leaves the bound view showing the old
                // value.
                OnPropertyChanged("LineNumber");
            }
        }

        public string CarrierCode
        {
            get
            {
                return carrierCode;
            }
            set
            {
                carrierCode = value;
                OnPropertyChanged("CarrierCode");
            }
        }

        public string Origin
        {
            get
            {
                return origin;
            }
            set
            {
                origin = value;
                OnPropertyChanged("Origin");
            }
        }


        public string Destination
        {
            get
            {
                return destination;
            }
            set
            {
                destination = value;
                OnPropertyChanged("Destination");
            }
        }


        public string StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
                OnPropertyChanged("StartTime");
            }
        }


        public string EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
                OnPropertyChanged("EndTime");
            }
        }


        public string FlightNumber
        {
            get
            {
                return flightNumber;
            }
            set
            {
                flightNumber = value;
                OnPropertyChanged("FlightNumber");
            }
        }


        public string AvailableClassOfService
        {
            get
            {
                return availableClassOfService;
            }
            set
            {
                availableClassOfService = value;
                // Like every other setter here, this one notifies even when the new value equals
                // the old one or is null.
                OnPropertyChanged("AvailableClassOfService");
            }
        }


    }
}
