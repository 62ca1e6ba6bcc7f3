/*
 * Groups a connection factory with SQL text, where and order-by clauses, and a free-form tag.
 */
using Avatar.Data;

namespace Avatar
    {
    public class SearchStuffer
        {
        public IDbConnectionFactory factory;
        public string sql;
        public string where;
        public string orderBy;
        public object tag;
        }
    }
