// Stand-in for Lantedor's native unit driver SDK, which is not here. It keeps the entity managers of the extension
// wrappers and the entity configs, in native memory, of the mock units (MockUnit.cs) that the host puts into it, and
// answers through the callbacks that each wrapper hands it. Only what ExtensionWrapperBase calls, and the device side.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface;

/// <summary>
/// The driver's entity manager of an extension, with the callbacks through which it reports to the extension wrapper
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TGenericEntityManager
{
    internal int extensionType;
    internal delegate* unmanaged[Cdecl]<void*, void> registerEntity;
    internal delegate* unmanaged[Cdecl]<void*, void> unregisterEntity;
    internal delegate* unmanaged[Cdecl]<void*, void> omniCommand;
    internal delegate* unmanaged[Cdecl]<void*, void> omniStatus;
    internal delegate* unmanaged[Cdecl]<void*, void> omniEvent;
}

internal partial class Module1
{
    // The entity managers and the units the driver serves. The callbacks run under this lock, so that no manager
    // is called once it is destroyed.
    private static readonly List<nint> entityManagers = new List<nint>();
    private static readonly List<MockUnit> mockUnits = new List<MockUnit>();

    internal static unsafe TGenericEntityManager* CreateEntityManager(int extensionType, nint registerEntity, nint unregisterEntity, nint omniCommand, nint omniStatus, nint omniEvent)
    {
        TGenericEntityManager* manager = (TGenericEntityManager*)NativeMemory.AllocZeroed((nuint)sizeof(TGenericEntityManager));
        manager->extensionType = extensionType;
        manager->registerEntity = (delegate* unmanaged[Cdecl]<void*, void>)registerEntity;
        manager->unregisterEntity = (delegate* unmanaged[Cdecl]<void*, void>)unregisterEntity;
        manager->omniCommand = (delegate* unmanaged[Cdecl]<void*, void>)omniCommand;
        manager->omniStatus = (delegate* unmanaged[Cdecl]<void*, void>)omniStatus;
        manager->omniEvent = (delegate* unmanaged[Cdecl]<void*, void>)omniEvent;
        lock (entityManagers)
        {
            entityManagers.Add((nint)manager);
            foreach (MockUnit unit in mockUnits)
            {
                foreach (nint entityConfig in unit.EntityConfigs)
                {
                    manager->registerEntity((void*)entityConfig);
                }
            }
        }
        return manager;
    }

    /// <summary>
    /// Unregisters every entity from the manager, and frees it
    /// </summary>
    internal static unsafe void DestroyEntityManager(TGenericEntityManager* manager)
    {
        lock (entityManagers)
        {
            entityManagers.Remove((nint)manager);
            foreach (MockUnit unit in mockUnits)
            {
                foreach (nint entityConfig in unit.EntityConfigs)
                {
                    manager->unregisterEntity((void*)entityConfig);
                }
            }
        }
        NativeMemory.Free(manager);
    }

    /// <returns>The native config of the entity, null if the driver does not know it</returns>
    internal static unsafe TEntityConfig* GetEntityConfig(TGenericEntityManager* manager, Guid entityGuid)
    {
        lock (entityManagers)
        {
            foreach (MockUnit unit in mockUnits)
            {
                TEntityConfig* entityConfig = unit.GetEntityConfig(entityGuid);
                if (entityConfig != null)
                {
                    return entityConfig;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Sends the changed config to its unit, and traces it
    /// </summary>
    internal static unsafe void ApplyEntityConfig(TGenericEntityManager* manager, TEntityConfig* entityConfig)
    {
        WriteTraceLine(string.Format("SetConfig {0} {1}: applied", (TTypeEntity)entityConfig->entityType, entityConfig->entityGuid));
    }

    /// <summary>
    /// Runs the command on the unit of its entity and answers through the command callback, or through the status
    /// callback when no unit can run it
    /// </summary>
    internal static unsafe void SendOmniCommand(TGenericEntityManager* manager, TOmniCommand* command)
    {
        TOmniCommand answer = *command;
        Guid entityGuid = command->entityGuid;
        lock (entityManagers)
        {
            MockUnit unit = mockUnits.Find(candidate => candidate.PtzGuid == entityGuid);
            if (unit == null || command->commandType != (int)CommandType.PTZGetCoordinates)
            {
                manager->omniStatus(command);
                return;
            }
            AssignWideString((std.zh*)&answer.answer, unit.PtzPosition);
            manager->omniCommand(&answer);
            if (answer.answer.sizeClient >= 8)
            {
                NativeMemory.Free(*(void**)&answer.answer);
            }
        }
    }

    /// <summary>
    /// Device side: the unit is plugged in; its entities are registered with every entity manager
    /// </summary>
    internal static unsafe void PlugInUnit(MockUnit unit)
    {
        lock (entityManagers)
        {
            mockUnits.Add(unit);
            foreach (nint manager in entityManagers)
            {
                foreach (nint entityConfig in unit.EntityConfigs)
                {
                    ((TGenericEntityManager*)manager)->registerEntity((void*)entityConfig);
                }
            }
        }
    }

    /// <summary>
    /// Device side: a unit raised an event; it goes to every entity manager
    /// </summary>
    internal static unsafe void RaiseUnitEvent(COmniEvent* unitEvent)
    {
        lock (entityManagers)
        {
            foreach (nint manager in entityManagers)
            {
                ((TGenericEntityManager*)manager)->omniEvent(unitEvent);
            }
        }
    }
}
