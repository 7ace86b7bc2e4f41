using System;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// ExceptionHelper.GetErrorMessage in the form the client's handlers call it: ex.GetErrorMessage().
    /// </summary>
    public static class ExceptionMessageExtensions
    {
        public static string GetErrorMessage(this Exception ex)
        {
            return ExceptionHelper.GetErrorMessage(ex);
        }
    }
}
