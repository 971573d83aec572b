// Stand-in for the registration component (QuizshowRegClass.PublicRegVar, AgentInfo.ProductInfo),
// which is not available here: the program is always unregistered, and no key, setting or date
// changes that.
using System.Collections.Generic;

namespace QuizshowRegClass
{
    public class PublicRegVar
    {
        public static readonly bool boolreg = false;
        public static readonly string orderid = "0";
        public static readonly bool BoolNet = false;
        public static AgentInfo.ProductInfo proinfo;
    }
}

namespace AgentInfo
{
    public class ProductInfo
    {
        public string productname;
        public string strtel = "";
        public List<ProductInfo> productlist;

        /// <summary>
        /// One product, the one named, with no contact number.
        /// </summary>
        public ProductInfo(string productName)
        {
            productname = productName;
            productlist = new List<ProductInfo> { this };
        }
    }
}
