using System;
using System.Collections;
using System.Collections.Generic;

namespace Extensions.Physics.Trajectory
{
    /// <summary>
    /// Default is 0, so default(Arrive) and any zeroed field read as Default.
    /// </summary>
    public enum Arrive { Default, End, Limited }

    /// <summary>
    /// Параметры столкновения
    /// </summary>
    public struct CollideSettings
    {
        /// <summary>
        /// Маска слоя колизии для данной траетоктории
        /// </summary>
        public int LayerMask;

        /// <summary>
        /// Маска слоя колизии для зоны ограничений
        /// </summary>
        public int LayerMaskRestrictArea;

        /// <summary>
        /// Радиус снаряда
        /// </summary>
        public double ProjectiveRadius;
    }

    public interface IRestrictionArea
    {
        double Restriction { get; }
    }

    /// <summary>
    /// Свойства материала для прыжков такового
    /// </summary>
    public interface IBounceMaterial
    {
        /// <summary>
        /// Трение в процентах(0-1)
        /// </summary>
        double BounceFriction { get; }

        /// <summary>
        /// Доля массы снаряда для возможности прыжка
        /// </summary>
        double BounceRestitution { get; }
    }

    /// <summary>
    /// Тректоктория. Инициируется с помомощью IShot
    /// </summary>
    public interface IProjectiveTrajectory : IEnumerable, IIndexableGetter<int, PositionVelocityPair>, ICloneable
    {   
        /// <summary>
        /// Количество точек предсказания
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Длительность всего выстрела
        /// </summary>
        double TimeRange { get; }

        /// <summary>
        /// Шаг времени
        /// </summary>
        double DeltaTime { get; }

        /// <summary>
        /// Матрица трансформации
        /// </summary>
        Math.Matrix4x4Double Matrix { get; set; }

        /// <summary>
        /// Получение локальной позиции снаряда в определенной момент времени, времени.
        /// В случае передачи времени внутри выстрела - произойдет Clamp
        /// </summary>
        /// <param name="time">Время в секундах от начала выстрела снаряда</param>
        Vector3Double GetPosition(double time);

        /// <summary>
        /// Получение глобальной позиции снаряда в определенной момент времени, времени.
        /// В случае передачи времени внутри выстрела - произойдет Clamp
        /// </summary>
        /// <param name="time">Время в секундах от начала выстрела снаряда</param>
        Vector3Double GetGlobalPosition(double time);

        /// <summary>
        /// Получение локальной скорости снаряда в определенной момент времени, времени.
        /// В случае передачи времени внутри выстрела - произойдет Clamp
        /// </summary>
        /// <param name="time">Время в секундах от начала выстрела снаряда</param>
        Vector3Double GetVelocity(double time);

        /// <summary>
        /// Получение глобальной скорости снаряда в определенной момент времени, времени.
        /// В случае передачи времени внутри выстрела - произойдет Clamp
        /// </summary>
        /// <param name="time">Время в секундах от начала выстрела снаряда</param>
        Vector3Double GetGlobalVelocity(double time);
    }

    /// <summary>
    /// Имплементит в себе всю логику симуляции траектории
    /// </summary>
    public interface IShot
    {
        /// <summary>
        /// Матрица трансформации
        /// </summary>
        Math.Matrix4x4Double Matrix { get; }

        /// <summary>
        /// Локальные параметры физики рассчета
        /// </summary>
        WorldPhysics LocalPhysics { get; }

        /// <summary>
        /// Локальная позиция цели
        /// </summary>
        Vector3Double LocalTarget { get; }

        /// <summary>
        /// Локальная скорость
        /// </summary>
        Vector3Double LocalVelocity { get; }

        /// <summary>
        /// Структура, отвечающая за ограничения выстрела
        /// </summary>
        BounceSettings BounceSettings { get; }
    }
}
