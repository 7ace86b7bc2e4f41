/*
 * Runs two storyboards on any element. Both are looked up as resources from the element given to
 * the constructor: a repeating rotation that is tracked per element, and a one-time rotation that
 * is not tracked. Each start begins its storyboard as controllable, so the matching stop can later
 * stop and remove it on that same element. Exceptions go to the shared UI exception handler
 * instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public class AnimationHelper
    {
        private readonly Storyboard _rotationAnimation;
        private readonly Storyboard _rotateOnceAnimation;
        /// <summary>
        /// Elements the rotation storyboard is currently running on, so a second start on the same
        /// element does nothing.
        /// </summary>
        private readonly List<FrameworkElement> _targets;

        public AnimationHelper(FrameworkElement target)
        {
            // Resource lookup walks up from this element, so both keys must be reachable from it.
            this._rotationAnimation = (Storyboard)target.FindResource("RotateAnimation");
            this._rotateOnceAnimation = (Storyboard)target.FindResource("RotateOnceAnimation");
            this._targets = new List<FrameworkElement>();
        }

        public void StartRotationAnimation(FrameworkElement target)
        {
            try
            {
                if (this._rotationAnimation != null && !this._targets.Contains(target))
                {
                    // The true argument makes the storyboard controllable; without it the later
                    // Stop and Remove calls would not affect this element.
                    this._rotationAnimation.Begin(target, true);
                    this._targets.Add(target);
                }
            }
            catch (Exception eStartRotationAnim)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eStartRotationAnim);
            }
        }

        public void StopRotationAnimation(FrameworkElement target)
        {
            try
            {
                if (this._rotationAnimation != null)
                {
                    if (this._targets.Contains(target))
                    {
                        this._targets.Remove(target);
                        this._rotationAnimation.Stop(target);
                    }

                    // Remove runs even for untracked elements, clearing any clock left on the
                    // target.
                    this._rotationAnimation.Remove(target);
                }
            }
            catch (Exception eStopRot)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eStopRot);
            }
        }

        public void StartRotateOnceAnimation(FrameworkElement target)
        {
            try
            {
                if (this._rotateOnceAnimation != null)
                {
                    // Not tracked, so calling again restarts the animation on the element.
                    this._rotateOnceAnimation.Begin(target, true);
                }
            }
            catch (Exception eStartRot)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eStartRot);
            }
        }

        public void StopRotateOnceAnimation(FrameworkElement target)
        {
            try
            {
                if (this._rotateOnceAnimation != null)
                {
                    this._rotateOnceAnimation.Stop(target);
                    this._rotateOnceAnimation.Remove(target);
                }
            }
            catch (Exception eStopRot)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eStopRot);
            }
        }
    }
}
