/*
 * Describes an identity document as bindable strings: its number, its kind, and sources for front
 * and back images and for a further document, each set through ViewModelBase.Set with change
 * notification. MembershipApplicationViewModel gives each new Member two separate instances, one
 * as Id and one as Document.
 */
using MvvmBlazor.ViewModel;
using ObriTor.Models.Enums;

namespace ObriTor.Models;

public class Id : ViewModelBase
{
    [Notify] private string _idNumber;
    [Notify] private string _idType;
    [Notify] private string _frontImageSource;
    [Notify] private string _backImageSource; 
    [Notify] private string _documentSource;

    public string IdNumber
    {
        get => _idNumber;
        set => Set(ref _idNumber, value);
    }
    public string IdType
    {
        get => _idType;
        set => Set(ref _idType, value);
    }
    public string FrontImageSource
    {
        get => _frontImageSource;
        set => Set(ref _frontImageSource, value);
    }
    public string BackImageSource
    {
        get => _backImageSource;
        set => Set(ref _backImageSource, value);
    }
    public string DocumentSource
    {
        get => _documentSource;
        set => Set(ref _documentSource, value);
    }
}
