/*
 * Lets a type return an independent copy of itself, typed as T.
 */
namespace DeepCloneExample
{
    public interface IDeepCloneable<T> where T : class
    {
        T DeepClone();
    }
}
