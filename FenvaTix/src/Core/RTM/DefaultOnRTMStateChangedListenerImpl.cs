/*
 * Provides a base OnRTMStateChangedListener whose handlers only write a debug log line for each
 * RTM state change. Every handler is virtual, so a subclass can override just the states it cares
 * about and keep the logging for the rest.
 */
using FenvaTix.Core.RTC;
using ProtoBuf;
using rtmDll;

namespace FenvaTix.Core.RTM
{
    public class DefaultOnRTMStateChangedListenerImpl : OnRTMStateChangedListener
    {

        public virtual void OnRTMStateLoginSuccess()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMLoginSuccess");
        }

        public virtual void OnRTMStateLoginFailure()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMLoginFailure");
        }

        public virtual void OnRTMStateLoginTimeout()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMLoginTimeout");
        }

        public virtual void OnRTMStateDisconnectd()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMDisconnectd");
        }

        public virtual void OnRTMStateBanned()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMBanned");
        }

        public virtual void OnRTMStateKickout()
        {
            FenvaTixLogger.Debug("【RTM】OnRTMRelogin");
        }
    }
}
