/*
 * The type of SearchStuffer.factory: whatever a caller's search uses to open its database
 * connections. The library itself calls no member of it, so it declares none.
 */
namespace Avatar.Data
    {
    public interface IDbConnectionFactory
        {
        }
    }
