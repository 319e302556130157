/*
 * Requires implementers to expose a settable Guid Id property.
 */
using System;

namespace Lanroren_Ko.Core.Interfaces
{
    public interface IEntity
    {
        public Guid Id { get; set; }
    }
}
