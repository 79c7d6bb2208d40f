/*
 * Keeps one process-wide Unity container and resolves types from it by type or registration name;
 * Reset disposes it and replaces it with an empty one.
 */
using Unity;
using System;

namespace Dallerex.SyncTools.ObjectContainer
{
    public static class ObjectContainer
    {
        private static IUnityContainer container = new UnityContainer();

        public static IUnityContainer Current => container;

        public static TI Resolve<TI>()
        {
            return Current.Resolve<TI>();
        }

        public static TI Resolve<TI>(String name)
        {
            return Current.Resolve<TI>(name);
        }

        public static void Reset()
        {
            // Any reference previously taken from Current still points to this disposed container,
            // and all registrations are lost.
            container.Dispose();
            container = new UnityContainer();
        }
    }
}
