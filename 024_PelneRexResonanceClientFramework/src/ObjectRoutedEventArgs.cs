/*
 * Generic routed event arguments that carry one typed payload in Object and an untyped Tag; the
 * constructor sets neither.
 */
using System.Windows;

namespace PelneRex.Resonance.ClientFramework
{
    public class ObjectRoutedEventArgs<T> : RoutedEventArgs
    {
        #region Properties

        public T Object { get; set; }

        public object Tag { get; set; }

        #endregion

        #region CTOR

        public ObjectRoutedEventArgs(RoutedEvent routedEvent)
            : base(routedEvent)
        {
        }

        #endregion

    }
}
