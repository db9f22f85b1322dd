namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    /// Row wrapper of a filtered list view: one source item of type T, as stored by ListItemPair.
    /// </summary>
    public class ObjectView<T>
    {
        private T _object;

        public ObjectView(T obj)
        {
            _object = obj;
        }

        /// <summary>
        /// 元のリスト項目
        /// </summary>
        public T Object
        {
            get { return _object; }
        }
    }
}
