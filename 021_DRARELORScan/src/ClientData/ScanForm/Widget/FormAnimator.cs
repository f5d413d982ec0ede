using System;
using System.Windows.Forms;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    /// <summary>
    /// 窗体动画：记下弹出方式、方向和时长。窗体按普通方式显示（不做逐帧动画）。
    /// </summary>
    public class FormAnimator
    {
        public enum AnimationMethod { Roll, Centre, Slide, Blend }

        public enum AnimationDirection { Right, Left, Down, Up }

        public enum FormLocation { Top, Bottom, SetControlLocationSize }

        public Form Form { get; }
        public AnimationMethod Method { get; set; }
        public AnimationDirection Direction { get; set; }
        public int Duration { get; set; }

        public FormAnimator(Form form, AnimationMethod method, AnimationDirection direction, int duration)
        {
            Form = form;
            Method = method;
            Direction = direction;
            Duration = duration;
        }
    }
}
