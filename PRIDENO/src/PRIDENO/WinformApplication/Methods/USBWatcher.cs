/*
 * Watches USB devices coming and going through WMI events on Win32_USBControllerDevice, so that
 * the main form can reopen its serial port when the adapter is plugged back in.
 */
using System;
using System.Management;

namespace PRIDENO.WinformApplication.Methods
{
    /// <summary>
    /// Starts two WMI watchers that report Win32_USBControllerDevice instances being created or
    /// deleted, and hands their events to the caller's handlers. WhoUSBControllerDevice turns one
    /// such event into a device record, holding the Antecedent and Dependent references that WMI
    /// gives.
    /// </summary>
    public class USB
    {
        private ManagementEventWatcher insertWatcher;
        private ManagementEventWatcher removeWatcher;

        /// 添加USB插入、拔出事件监视器，监视器无法启动时返回false
        public bool AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            try
            {
                // WMI checks for new instances once per withinInterval, so an insertion can be
                // reported up to one interval late.
                insertWatcher = new ManagementEventWatcher(new WqlEventQuery("__InstanceCreationEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'"));
                insertWatcher.EventArrived += usbInsertHandler;
                insertWatcher.Start();
                removeWatcher = new ManagementEventWatcher(new WqlEventQuery("__InstanceDeletionEvent", withinInterval, "TargetInstance isa 'Win32_USBControllerDevice'"));
                removeWatcher.EventArrived += usbRemoveHandler;
                removeWatcher.Start();
                return true;
            }
            catch
            {
                // Any failure of either watcher gives false. If the remove watcher fails, the
                // insert watcher is already started and stays running.
                return false;
            }
        }

        /// 取出事件中的USB控制器设备
        public static USBControllerDevice[] WhoUSBControllerDevice(EventArrivedEventArgs e)
        {
            ManagementBaseObject mbo = e.NewEvent["TargetInstance"] as ManagementBaseObject;
            if (mbo == null)
            {
                // Gives an empty array instead of null when the event carries no TargetInstance,
                // so callers can always loop over the result.
                return new USBControllerDevice[0];
            }
            USBControllerDevice device = new USBControllerDevice();
            device.Antecedent = mbo["Antecedent"] as string;
            device.Dependent = mbo["Dependent"] as string;
            return new USBControllerDevice[] { device };
        }
    }
}
