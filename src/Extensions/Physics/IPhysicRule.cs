/*
 * Cloneable physics rule. Apply takes the time step and velocity by ref, so it may change both,
 * and returns a vector.
 */
using System;

namespace Extensions.Physics
{
    public interface IPhysicRule : ICloneable
    {
        Vector3Double Apply(ref double deltaTime, ref Vector3Double velocity);
        
        void Transform(Math.Matrix4x4Double transformMatrix);

        void Reset();
    }
}
