// Stand-in for the MvvmBlazor package, which NuGet does not serve here: only the members this
// project calls, written from its callers.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MvvmBlazor.ViewModel
{
    /// <summary>Marks a backing field whose property raises PropertyChanged.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NotifyAttribute : Attribute
    {
    }

    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Stores the value and raises PropertyChanged for the calling property when it changed.</summary>
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>Tells the listeners that any property may have changed.</summary>
        protected void StateHasChanged() => OnPropertyChanged(string.Empty);

        protected virtual void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
