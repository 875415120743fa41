/*
 * Pairs a content value with a visibility flag; each raises PropertyChanged only when it is set to
 * a different value.
 */
namespace Almeto.Mvvm
{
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
