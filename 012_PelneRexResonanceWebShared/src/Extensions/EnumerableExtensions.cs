/*
 * Lazy tree walks that take a node and a function returning its children. The Stack versions go
 * depth-first and the Queue versions go level by level. The AndSelf forms yield the root first,
 * and the others start from its children. DepthFirstRecursiveSelect walks a whole sequence of
 * roots by keeping a stack of open enumerators. No visited set is kept, so a node reached by two
 * paths is yielded twice.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Extensions
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<T> DepthFirstDescendants<T>(this T root, Func<T, IEnumerable<T>> childSelector) where T : class
        {
            // The Stack constructor pushes the children in order, so for children A, B, C the walk
            // yields C first and each list of siblings comes out reversed.
            var nodes = new Stack<T>(childSelector(root));
            while (nodes.Count > 0)
            {
                var node = nodes.Pop();

                yield return node;

                foreach (var child in childSelector(node))
                    nodes.Push(child);
            }
        }

        public static IEnumerable<T> DepthFirstDescendantsAndSelf<T>(this T root, Func<T, IEnumerable<T>> childSelector) where T: class
        {
            var nodes = new Stack<T>(new T[] { root });
            while (nodes.Count > 0)
            {
                var node = nodes.Pop();

                yield return node;

                foreach (var child in childSelector(node))
                    nodes.Push(child);
            }
        }

        public static IEnumerable<T> BreadthFirstDescendants<T>(this T root, Func<T, IEnumerable<T>> childSelector) where T : class
        {
            // The queue keeps the given order, so one level is yielded left to right before the
            // next level starts.
            var nodes = new Queue<T>(childSelector(root));
            while (nodes.Count > 0)
            {
                var node = nodes.Dequeue();

                yield return node;

                foreach (var child in childSelector(node))
                    nodes.Enqueue(child);
            }
        }

        public static IEnumerable<T> BreadthFirstDescendantsAndSelf<T>(this T root, Func<T, IEnumerable<T>> childSelector) where T : class
        {
            var nodes = new Queue<T>(new T[] { root });
            while (nodes.Count > 0)
            {
                var node = nodes.Dequeue();

                yield return node;

                foreach (var child in childSelector(node))
                    nodes.Enqueue(child);
            }
        }

        /// <summary>
        /// Yields each item before its children, in source order: [A(A1, A2), B] gives A, A1, A2,
        /// B. Depth is held on a heap stack rather than in recursive calls.
        /// </summary>
        public static IEnumerable<TSource> DepthFirstRecursiveSelect<TSource>(this IEnumerable<TSource> source, Func<TSource, IEnumerable<TSource>> childSelector)
        {
            var stack = new Stack<IEnumerator<TSource>>();
            var enumerator = source.GetEnumerator();

            try
            {
                while (true)
                {
                    while (enumerator.MoveNext())
                    {
                        TSource item = enumerator.Current;
                        yield return item;

                        stack.Push(enumerator);
                        enumerator = childSelector(item).GetEnumerator();
                    }

                    if (stack.Count == 0) break;
                    // The finished child enumerator is released before its parent resumes at the
                    // next sibling.
                    enumerator.Dispose();

                    enumerator = stack.Pop();
                }
            }
            finally
            {
                // This also runs when the caller stops early, disposing the current enumerator and
                // every suspended one.
                enumerator.Dispose();

                while (stack.Count != 0) stack.Pop().Dispose();
            }
        }
    }
}
