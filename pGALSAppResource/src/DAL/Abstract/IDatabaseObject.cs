/*
 * Declares generic storage operations for entities that carry an integer Id: fetch all, fetch by
 * id, fetch the first, or fetch by a filter, plus save, delete and Dispose. FindItems takes an
 * expression tree and FindItem takes a plain delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace pGALS.App.Resource.DAL.Abstract
{
    public interface IDatabaseObject
    {
        IEnumerable<T> GetItems<T>() where T : IEntityBase, new();
        T GetItem<T>(int id) where T : IEntityBase, new();
        int SaveItem<T>(T item) where T : IEntityBase;
        int DeleteItem<T>(int id) where T : IEntityBase, new();
        T GetFirst<T>() where T : IEntityBase, new();
        IEnumerable<T> FindItems<T>(Expression<Func<T, bool>> predicate = null) where T : IEntityBase, new();
        T FindItem<T>(Func<T, bool> predicate = null) where T : IEntityBase, new();

        void Dispose();
    }
}
