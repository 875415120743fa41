namespace Almeto.Mvvm
{
    /// <summary>A content with a visibility flag that a view can bind to.</summary>
    public class VisibleItem<T> : PropertyNotificationObject
    {
        private T _content;
        private bool _isVisible;

        public T Content
        {
            get { return _content; }
            set { SetAndRaiseIfNecessary(ref _content, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetAndRaiseIfNecessary(ref _isVisible, value); }
        }
    }
}
