/*
 * Defines item-filter helpers plus two small support types. CompositeItemFilter combines filters
 * with AND logic: an item passes only if every added filter includes it, so with no filters
 * everything passes. IncludeAllItemFilter accepts every item and is shared through a lazily
 * created instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norlanex.Win.Controls.Bases
{
    public class CompositeItemFilter<T> : IItemFilter<T>
    {
        private List<IItemFilter<T>> _filters;
        public CompositeItemFilter()
		{
            _filters = new List<IItemFilter<T>>();
		}

        public void AddFilter(IItemFilter<T> filter)
        {
            _filters.Add(filter);
        }

        public void RemoveFilter(IItemFilter<T> filter)
        {
            // List.Remove drops only the first matching entry, so a filter added twice still
            // applies once.
            _filters.Remove(filter);
        }

        public bool Include(T item)
        {
            // Filters run in the order they were added, stopping at the first rejection.
            foreach (IItemFilter<T> filter in _filters)
            {
                if (! filter.Include(item))
                    return false;
            }
            return true;
        }
    }

    public class IncludeAllItemFilter<T> : IItemFilter<T>
    {
        private static IncludeAllItemFilter<T> _instance;

        public bool Include(T item)
        {
            return true;
        }

        public override string ToString()
        {
            return "(no filter)";
        }

        public static IncludeAllItemFilter<T> Instance
        {
            get 
            {
                // Created on first access; each closed type T gets its own instance because static
                // fields are per generic instantiation.
                if (_instance == null)
                {
                    _instance = new IncludeAllItemFilter<T>();
                }
                return _instance; 
            }
        }
    }

    [Serializable]
    public class InvalidSourceListException : Exception
    {
        public InvalidSourceListException()
            : base("Source list does not implement IList.")
        {
        }

        public InvalidSourceListException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Serialization constructor, used when the exception is deserialized.
        /// </summary>
        public InvalidSourceListException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Read-only pairing of a list with one ObjectView item, both fixed at construction.
    /// </summary>
    internal class ListItemPair<T>
    {
        private IList _list;
        private ObjectView<T> _item;

        public ListItemPair(IList list, ObjectView<T> item)
        {
            _list = list;
            _item = item;
        }

        public IList List
        {
            get { return _list; }
        }

        public ObjectView<T> Item
        {
            get { return _item; }
        }
    }
}
