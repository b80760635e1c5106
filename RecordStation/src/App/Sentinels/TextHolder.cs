/*
 * Wraps one string in an object whose Text can be read and replaced through any reference to it.
 */
namespace App.Sentinels
{
    class TextHolder
    {
        #region 定义变量

        private string _text;
        #endregion

        #region 属性
        public string Text { get { return _text; } set { _text = value; } }

        #endregion

        #region 构造
        public TextHolder(string text) { _text = text; }
        #endregion
    }
}
