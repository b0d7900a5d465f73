/*
 * Private methods around a class call. Only startClass has statements: it joins a class call, sets
 * its start callbacks and calls Start.
 */
using System.Windows.Forms;
using FenvaTix.Core.ClassCall;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.HttpApi;

namespace FenvaTix.Core
{
    class TestCore
    {
        private void init() {
        }
        private void startMainForm() { }
        private void OnReceiveDial(IClassCall classCall) { }
        private void startClass()
        {
            IClassCall classCall = YxFudao.Join("");
            // Both start callbacks are empty, so the success or failure of a start has no effect
            // here.
            classCall.SetOnStartFail(new OnFail((ClassCallStartErrorCode errorCode, int reason) =>
            {
                
            }));
            classCall.SetOnStartSuccess(new OnSuccess((JoinRoomResult roomInfo) =>
            {
            }));
            classCall.Start(60000);
        }
        private void enterClassroom() { }
    }
}
