/*
 * Routes decoded packets to handlers keyed by "service.group.type". One lock guards a dictionary
 * from key to Parser: On and MultiOn register, replacing any earlier handler for the same key and
 * logging an error, while Off and MultiOff remove. Dispatch looks the handler up under the lock
 * but calls it after releasing it, and packets with no handler are only logged.
 */
namespace FenvaTix.Core.RTM {
    public class Packet {
        /// <summary>
        /// The constructor leaves id at 0.
        /// </summary>
        public int id;
        public int service;
        public int group;
        public int type;
        public byte[] body;

        public Packet(int service, int group, int type, byte[] body) {
            this.service = service;
            this.group = group;
            this.type = type;
            this.body = body;
        }

        public string Head() {
            return Key(service, group, type);
        }

        /// <summary>
        /// The dispatcher key of a packet kind. The parts are kept apart, so service 1, group 23
        /// and service 12, group 3 give different keys.
        /// </summary>
        public static string Key(int service, int group, int type) {
            return string.Format("{0}.{1}.{2}", service, group, type);
        }

        public override string ToString() {
            return string.Format("Packet[service={0},group={1},type={2}]", service, group, type);
        }
    }


    public class PacketDispatcher {
        private System.Object LockObject = new System.Object();
        private System.Collections.Generic.Dictionary<string, Parser> parsers = new System.Collections.Generic.Dictionary<string, Parser>();

        public void Dispatch(Packet packet) {
            Parser parser = null;

            // Only the lookup is locked; the handler runs outside the lock, so a slow handler does
            // not block registration or other dispatches.
            lock (LockObject) {
                var key = packet.Head();
                if (parsers.ContainsKey(key)) {
                    parser = parsers[packet.Head()];
                } else {
                    FenvaTixLogger.Debug(string.Format("没有找到对于的解析器:packet={0}", packet));
                }
            }

            // Without a registered parser the packet is dropped after the log.
            if (parser != null) {
                parser(packet);
            }
        }

        public void MultiOn(System.Collections.Generic.Dictionary<string, Parser> parsers) {
            lock (LockObject) {
                foreach (var kv in parsers) {
                    // A duplicate key replaces the old handler; removing first avoids the
                    // exception Dictionary.Add throws for an existing key.
                    if (this.parsers.ContainsKey(kv.Key)) {
                        this.parsers.Remove(kv.Key);
                        FenvaTixLogger.Error(string.Format("PacketDispatcher.MultiOn contains key={0}", kv.Key));
                    }
                    this.parsers.Add(kv.Key, kv.Value);
                }
            }
        }

        public void MultiOff(System.Collections.Generic.HashSet<string> keys) {
            lock (LockObject) {
                // Keys that are not registered are skipped, since Remove just returns false.
                foreach (var key in keys)
                    parsers.Remove(key);
            }
        }

        public void On(string key, Parser parser) {
            lock (LockObject) {
                // Same replace-and-log rule as MultiOn for a key that is already registered.
                if (parsers.ContainsKey(key)) {
                    parsers.Remove(key);
                    FenvaTixLogger.Error(string.Format("PacketDispatcher.On contains key={0}", key));
                }
                parsers.Add(key, parser);
            }
        }

        public void Off(string key) {
            lock (LockObject) {
                // Removing a key that is not registered does nothing.
                parsers.Remove(key);
            }
        }
    }
}
