// Stand-in for the C1SuperTooltip component that parts 008 and 010 create on their option pages:
// a component that joins the container it is created with, and nothing more.
using System.ComponentModel;

namespace C1.Win.C1SuperTooltip
{
    public class C1SuperTooltip : Component
    {
        public C1SuperTooltip(IContainer container)
        {
            container.Add(this);
        }
    }
}
