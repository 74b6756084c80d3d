/*
 * Stand-in for the host program's native side (not the host itself): the scene tells the host
 * program of each request to its screen (a refresh, a selection...), so that the host redraws its view.
 */
using System;

namespace ALVIMEX.SDK
{
    public partial class SceneDoc
    {
        /// <summary>Raised in the host's domain after each recorded request to the host's screen.</summary>
        public event Action<string> Requested;
    }
}
