namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Handler of a routed event that carries one object (ObjectRoutedEventArgs).
    /// </summary>
    public delegate void ObjectRoutedEventHandler<T>(object sender, ObjectRoutedEventArgs<T> e);
}
