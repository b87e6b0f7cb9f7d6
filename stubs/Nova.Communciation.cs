// Stand-in for the maker's Nova.Communciation library (namespace spelling as the callers write it):
// the reply channel of the LED control system stand-in. A reply frame (address, reply name,
// result) is posted to the UI thread where the channel was created and delivered there later,
// never inside the command call, in the order the commands were given.
using System;
using System.Threading;
using System.Windows.Forms;
using LCT.Common;
using Nova.Communciation.ControllerFrame;

namespace Nova.Communciation.ControllerFrame
{
    /// <summary>一帧回复: 控制器地址, 命令名, 结果.</summary>
    public class ReplyFrame
    {
        public readonly byte Addr;
        public readonly string Info;
        public readonly FreamResults Result;

        public ReplyFrame(byte addr, string info, FreamResults result)
        {
            Addr = addr;
            Info = info;
            Result = result;
        }
    }
}

namespace Nova.Communciation
{
    /// <summary>
    /// 把回复送到建立本对象的界面线程上. 当前线程没有 WindowsFormsSynchronizationContext 时
    /// 建立一个(本对象应建在界面线程上).
    /// </summary>
    public class ReplyChannel
    {
        private readonly SynchronizationContext _context;

        /// <summary>每一帧回复在界面线程上送到这里.</summary>
        public event Action<ReplyFrame> FrameArrived;

        public ReplyChannel()
        {
            SynchronizationContext current = SynchronizationContext.Current;
            if (current is WindowsFormsSynchronizationContext)
            {
                _context = current;
            }
            else
            {
                _context = new WindowsFormsSynchronizationContext();
            }
        }

        /// <summary>排入一帧回复, 稍后在界面线程上送出.</summary>
        public void Post(ReplyFrame frame)
        {
            _context.Post(Deliver, frame);
        }

        private void Deliver(object state)
        {
            Action<ReplyFrame> handler = FrameArrived;
            if (handler != null)
            {
                handler((ReplyFrame)state);
            }
        }
    }
}
