/*
 * Abstract base for request bodies, serialized by their runtime type.
 */
namespace AutomaticCashManager
{
    public abstract class Request
    {
        protected Request() { }
    }
}
