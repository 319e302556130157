/*
 * Keeps PaymentInfo objects in an initially empty in-memory list with the same add, query and
 * delete rules as the other repositories; PaymentsViewModel reads a snapshot of it when
 * constructed.
 */
using ObriTor.Models;
using Russkyc.Abstractions.Interfaces;
using System.Linq.Expressions;

namespace ObriTor.Services.Repositories;

public class PaymentInfoRepository : IRepository<PaymentInfo>
{
    private List<PaymentInfo> _paymentInfos;

    public PaymentInfoRepository()
    {
        _paymentInfos = new List<PaymentInfo>();
    }
    public bool Add(PaymentInfo item)
    {
        _paymentInfos.Add(item);
        return _paymentInfos.Contains(item);
    }

    /// <summary>
    /// Adds all items first and only then checks each for presence, returning false at the first
    /// missing one.
    /// </summary>
    public bool AddMultiple(ICollection<PaymentInfo> item)
    {
        _paymentInfos.AddRange(item);
        foreach (var paymentInfo in item)
        {
            if (!_paymentInfos.Contains(paymentInfo))
            {
                return false;
            }
        }

        return true;
    }

    public PaymentInfo Get(Expression<Func<PaymentInfo, bool>> filter)
    {
        return _paymentInfos.FirstOrDefault(filter.Compile());
    }

    public ICollection<PaymentInfo> GetMultiple(Expression<Func<PaymentInfo, bool>> filter)
    {
        // Returns a new list, so callers can change it without affecting this repository's list,
        // though the PaymentInfo objects are shared.
        return _paymentInfos.Where(filter.Compile()).ToList();
    }

    public ICollection<PaymentInfo> GetCollection()
    {
        return _paymentInfos.ToList();
    }

    public bool Update(Expression<Func<PaymentInfo, bool>> filter, Expression<Func<PaymentInfo, PaymentInfo>> action)
    {
        throw new NotImplementedException();
    }

    public bool Delete(Expression<Func<PaymentInfo, bool>> filter)
    {
        _paymentInfos.Remove(_paymentInfos.FirstOrDefault(filter.Compile()));
        return _paymentInfos.FirstOrDefault(filter.Compile()) == null;
    }
}
