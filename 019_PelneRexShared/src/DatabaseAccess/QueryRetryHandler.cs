/*
 * Callback given a retry message, whose out parameter tells the caller whether to cancel.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess;

[Serializable]
public delegate void QueryRetryHandler(string message, out bool cancel);
