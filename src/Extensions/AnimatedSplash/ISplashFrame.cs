/*
 * Contract for one splash frame that is updated, drawn by priority and signals completion through
 * an event.
 */
using UnityEngine;
using System;

namespace Extensions.AnimatedSplash
{
  public   interface ISplashFrame
    {
        event Action<ISplashFrame> OnAnimationCompleate;

        Texture2D Texture { get; }
        Rect TexturePosition { get; }
        Rect Position { get;    }
        int DrawPriority { get; }

        void Draw();
        void Update();
    }
}
