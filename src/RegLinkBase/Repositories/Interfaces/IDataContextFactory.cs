/*
 * Supplies a shared LINQ to SQL DataContext and saves its pending changes.
 */
using System.Data.Linq;

namespace RegLinkBase.Repositories.Interfaces
{
    public interface IDataContextFactory
    {
        DataContext Context { get; }
        void SaveAll();
    }
}
