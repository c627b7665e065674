// Stand-in for BizTalk Server's XLANG/s engine (Microsoft.BizTalk.XLANGs.BTXEngine): the BizTalk flavour of
// the engine's service, message and port classes.
namespace Microsoft.BizTalk.XLANGs.BTXEngine
{
    using System;
    using Microsoft.XLANGs.Core;
    using Microsoft.XLANGs.RuntimeTypes;

    public sealed class BTXSession { }

    // Tracking: the stand-in keeps no tracking database.
    public sealed class BTXEvents
    {
        public void FireEvent(Location location, EventData data, object trackDataStream) { }
    }

    public abstract class BTXMessage : XMessage
    {
        protected BTXMessage(string msgName, Context ctx) : base(msgName, ctx) { }
    }

    public abstract class BTXPortBase : PortBase
    {
        protected BTXPortBase(int portInfo, IServiceProxy s) : base(portInfo, s) { }

        protected BTXPortBase(BTXPortBase p) : base(p) { }
    }

    public abstract class BTXService : Service
    {
        protected BTXService(Guid instanceId, BTXSession session, string name, BTXEvents tracker) : base(instanceId, name)
        {
            Tracker = tracker;
        }

        protected BTXService(int callIndex, Guid instanceId, BTXService parent, string name) : base(instanceId, name)
        {
            Tracker = parent.Tracker;
        }

        public BTXEvents Tracker { get; private set; }

        public static void CacheStaticState(Guid serviceId) { }
    }
}
