/*
 * Keeps a client ID per thread; ThreadStatic hides one thread's value from all others.
 */
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Configuration;
using System;

namespace PelneRex.Shared
{
    public static class ClientDetails
    {
        [ThreadStatic]
        public static Guid ThreadClientID;
    }
}
