namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// A value of a tuple, passed to <see cref="IQueryGenerator.GetTupleValue"/>. No generator in
    /// the parts implements that member, so no member of the tuple is read yet.
    /// </summary>
    public class TupleValue
    {
    }
}
