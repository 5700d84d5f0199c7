/*
 * One call through which an implementer hands out a ZenneTroCore object.
 */
namespace ZenneTro.FunctionInterface
{
    public interface IUpdateZenneTro
    {
        ZenneTroCore GetZenneTro();
    }
}
