/*
 * Exposes payment records as an observable collection for binding, filled once at construction
 * from PaymentInfoRepository.
 */
using System.Collections.ObjectModel;
using System.Linq;
using MvvmBlazor.ViewModel;
using ObriTor.Models;
using ObriTor.Services.Repositories;

namespace ObriTor.ViewModels
{
    public class PaymentsViewModel : ViewModelBase
    {
        private readonly PaymentInfoRepository _paymentInfoRepository;
        public ObservableCollection<PaymentInfo> Payments;
        public PaymentsViewModel(PaymentInfoRepository paymentInfoRepository)
        {
            _paymentInfoRepository = paymentInfoRepository;
            Payments = new ObservableCollection<PaymentInfo>();
            // A one-time copy: records added to the repository later do not appear here until a
            // new view model is built.
            _paymentInfoRepository.GetCollection().ToList().ForEach(Payments.Add);
        }
    }
}
