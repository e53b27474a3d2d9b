/*
 * Particle contracts. A controller keyed by mode and particle type returns IParticle items and
 * shows them at a position, with an optional rotation, either without a mode argument or for an
 * explicit mode. Each IParticleMode enumerates its particles, is indexed by particle type and can
 * be enabled or disabled.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Extensions.ParticleSystem
{
    public interface IParticle : IParticleBody
    {
        bool Enable { get; set; }
    }

    public interface IParticleBody
    {
        /// <summary>
        /// Show returns object, so the type of what comes back is up to the implementation.
        /// </summary>
        object Show(Vector3 position, Quaternion rotation);
    }

    /// <summary>
    /// ParticleModeType and ParticleType must implement IComparable, IFormattable and IConvertible,
    /// which every enum does. ParticleKind must be an IParticle.
    /// </summary>
    public interface IParticleController<ParticleModeType, ParticleType, ParticleKind> where ParticleKind : IParticle
        where ParticleModeType : IComparable, IFormattable, IConvertible
        where ParticleType : IComparable, IFormattable, IConvertible
    {
        ParticleModeType CurrentMode { get; }

        void SetMode(ParticleModeType mode);
        IParticleMode<ParticleModeType, ParticleType, ParticleKind> GetMode(ParticleModeType mode);


        ParticleKind GetParticleItem(ParticleType particle);

        ParticleKind GetParticleItem(ParticleModeType mode, ParticleType particle);


        object ShowParticle(ParticleType particle, Vector3 position);

        object ShowParticle(ParticleType particle, Vector3 position, Quaternion rotation);

        object ShowParticle(ParticleModeType mode, ParticleType particle, Vector3 position);

        object ShowParticle(ParticleModeType mode, ParticleType particle, Vector3 position, Quaternion rotation);

        bool Enable { get; set; }
    }

    public interface IParticleMode<ParticleModeType, ParticleType, ParticleKind> : IEnumerable<ParticleKind> 
        where ParticleKind : IParticle
        where ParticleModeType : IComparable, IFormattable, IConvertible
        where ParticleType : IComparable, IFormattable, IConvertible
    {
        ParticleModeType Mode { get; }

        bool Enable { get; set; }

        ParticleKind this[ParticleType index] { get; set; }
    }

}
