/*
 * Tests the AgoraRtm client class against an in-process RTM hub reached over loopback TCP. A
 * static field starts the hub once on a free port, and each test instance points the RTM_HUB
 * environment variable at it, putting the earlier value back on dispose. The nested Client wraps
 * one logged-in AgoraRtm and turns every callback into a line of text in a blocking queue. Tests
 * then check the exact order of events with Expect and the absence of further events with
 * ExpectNothing. They cover channel join, membership and messaging, the invitation handshake, and
 * two logins under one uid.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using rtmDll;
using Xunit;

namespace Tests
{
    /// <summary>rtmDll.AgoraRtm over the RTM stand-in and the server's RTM hub (channel, call, kick-out).</summary>
    public class RtmTests : IDisposable
    {
        /// <summary>
        /// A static initializer, so the hub starts once per test process and every test in the
        /// class shares it.
        /// </summary>
        static readonly string hub = StartHub();
        readonly string before = Environment.GetEnvironmentVariable("RTM_HUB");

        static string StartHub()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped at once so the hub
            // can bind that same port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            new Server.RtmHub(port).Start();
            return "127.0.0.1:" + port;
        }

        /// <summary>
        /// xUnit makes a new instance per test, so the variable names this hub for each test while
        /// it runs.
        /// </summary>
        public RtmTests() { Environment.SetEnvironmentVariable("RTM_HUB", hub); }
        public void Dispose() { Environment.SetEnvironmentVariable("RTM_HUB", before); }

        /// <summary>One AgoraRtm logged in as uid; its callbacks are queued as text, in order.</summary>
        class Client : IDisposable
        {
            public readonly AgoraRtm Rtm = new AgoraRtm();
            /// <summary>
            /// BlockingCollection accepts Add from any thread and lets Expect wait with a timeout.
            /// </summary>
            readonly BlockingCollection<string> events = new BlockingCollection<string>();

            public Client(string uid)
            {
                Rtm.init("app");
                Rtm.onLoginSuccess += () => events.Add("login");
                // The state enum is queued as its number followed by the reason, for example
                // "state 3 CONNECTION_CHANGED_LOGIN_SUCCESS".
                Rtm.onConnectionStateChanged += (s, r) => events.Add("state " + (int)s + " " + r);
                Rtm.onChannelJoinSuccess += () => events.Add("joined");
                Rtm.onMemberJoined += u => events.Add("memberJoined " + u);
                Rtm.onGetMembers += (uids, n, e) => events.Add("members " + string.Join(",", uids) + " " + n + " " + e);
                Rtm.onMessageReceived += (u, m) => events.Add("msg " + u + " " + m);
                Rtm.onSendMessageResult += (id, e) => events.Add("sent " + id + " " + e);
                Rtm.onLocalInvitationReceivedByPeer += (u, ch) => events.Add("receivedByPeer " + u + " " + ch);
                Rtm.onLocalInvitationAccepted += (u, ch, r) => events.Add("localAccepted " + u + " " + ch + " " + r);
                Rtm.onRemoteInvitationReceived += (u, ch, c) => events.Add("remoteReceived " + u + " " + ch + " " + c);
                Rtm.onRemoteInvitationAccepted += (u, ch, r) => events.Add("remoteAccepted " + u + " " + ch + " " + r);
                Assert.Equal(0, Rtm.login("token", uid));
                // Handlers are attached before login so the login events are caught, and they are
                // taken from the queue here so each test starts with it empty.
                Expect("state 2 CONNECTION_CHANGED_LOGIN", "login", "state 3 CONNECTION_CHANGED_LOGIN_SUCCESS");
            }

            /// <summary>
            /// Takes one event per expected string, in order, waiting up to 5 s for each; a timeout
            /// or mismatch fails the test, and events not taken stay queued for the next call.
            /// </summary>
            public void Expect(params string[] expected)
            {
                foreach (var e in expected)
                {
                    Assert.True(events.TryTake(out var got, 5000), "no event, expected " + e);
                    Assert.Equal(e, got);
                }
            }

            /// <summary>
            /// Waits 300 ms; any event that arrives fails the test, and its text is shown in the
            /// message.
            /// </summary>
            public void ExpectNothing() { Assert.False(events.TryTake(out var got, 300), "unexpected " + got); }

            public void Dispose() { Rtm.Dispose(); }
        }

        [Fact]
        public void ChannelMessageReachesTheOtherMemberOnly()
        {
            using (var t = new Client("t1"))
            using (var s = new Client("s1"))
            {
                t.Rtm.creatChannel("lesson1");
                Assert.Equal(0, t.Rtm.joinChannel());
                t.Expect("joined");
                s.Rtm.creatChannel("lesson1");
                Assert.Equal(0, s.Rtm.joinChannel());
                s.Expect("joined");
                // Only the member already in the channel is told of the newcomer; each client has
                // its own queue, so the order of the Expect calls across clients does not matter.
                t.Expect("memberJoined s1");
                Assert.Equal(T_GET_MEMBERS_ERR.GMER_OK, s.Rtm.getMembers());
                // Both members see the same list in join order, with a count of 2.
                s.Expect("members t1,s1 2 GMER_OK");
                Assert.Equal(T_GET_MEMBERS_ERR.GMER_OK, t.Rtm.getMembers());
                t.Expect("members t1,s1 2 GMER_OK");

                // The text is passed on as is; the sender gets a result carrying the msgId
                // returned here, the other member gets the sender's uid with the text, and the
                // sender gets no copy of its own message.
                var sent = t.Rtm.sendMsg("AgIAyA==");
                Assert.Equal(T_CHANNEL_MESSAGE_ERR_CODE.CME_OK, sent.msgErrCode);
                t.Expect("sent " + sent.msgId + " CME_OK");
                s.Expect("msg t1 AgIAyA==");
                t.ExpectNothing();
            }
        }

        [Fact]
        public void InvitationIsReceivedAndAccepted()
        {
            using (var s = new Client("s2"))
            using (var t = new Client("t2"))
            {
                // Arguments are the callee uid, the channel id "666" and the content, which the
                // callee receives unchanged.
                Assert.Equal(0, s.Rtm.sendLocalInvitation("t2", "666", "eyJyZWFsbmFtZSI6IngifQ=="));
                s.Expect("receivedByPeer t2 666");
                t.Expect("remoteReceived s2 666 eyJyZWFsbmFtZSI6IngifQ==");
                Assert.Equal(0, t.Rtm.acceptRemoteInvitation("bGVzc29u"));
                // The response text given on accept reaches both sides, together with the channel
                // id.
                t.Expect("remoteAccepted s2 666 bGVzc29u");
                s.Expect("localAccepted t2 666 bGVzc29u");
                // A refusal after the acceptance changes nothing.
                t.Rtm.refuseRemoteInvitation("");
                s.ExpectNothing();
            }
        }

        [Fact]
        public void SecondLoginOfOneIdAbortsTheFirst()
        {
            using (var first = new Client("u3"))
            using (var second = new Client("u3"))
            {
                // The second login under u3 moves the first client to state 5 with the
                // remote-login reason, after which its logout reports not logged in (logout
                // returns an int, hence the cast).
                first.Expect("state 5 CONNECTION_CHANGED_REMOTE_LOGIN");
                Assert.Equal((int)T_LOGOUT_ERR_CODE.LOGOUT_ERR_USER_NOT_LOGGED_IN, first.Rtm.logout());
            }
        }
    }
}
