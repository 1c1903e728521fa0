/*
 * One named string parameter; IsOutput marks it for reading back.
 */
namespace WebDataAccess
{
    public class ParameterString
    {
        //存储参数的结构
        public string Parameter;
        public string Value;
        public bool IsOutput = false;
    }
}
