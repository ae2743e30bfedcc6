using System;
 
namespace XFrameWork
{
    /// <summary>
    /// Sample class that encapsulated all data listed in sample grid.
    /// </summary>
    public sealed class Sample
    {
        /// <summary>
        /// Name, type and size are set once in the constructor and never change; only the highlight
        /// flag can be changed afterwards.
        /// </summary>
        private readonly string m_Name;
        private readonly string m_Type;
        private readonly int m_Size;
        private bool m_Highlight;

        /// <summary>
        /// Null name or type is stored as given, with no check. A new sample always starts
        /// unhighlighted.
        /// </summary>
        public Sample(string name, string type, int size)
        {
            m_Name = name;
            m_Type = type;
            m_Size = size;
            m_Highlight = false;
        }

        /// <summary>
        /// Gets sample's name.
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Gets sample's type.
        /// </summary>
        public string Type
        {
            get
            {
                return m_Type;
            }
        }

        /// <summary>
        /// Gets sample's size.
        /// </summary>
        public int Size
        {
            get
            {
                return m_Size;
            }
        }
 

        /// <summary>
        /// Gets or sets whether sample should be highlight displayed.
        /// </summary>
        public bool Highlight
        {
            get
            {
                return m_Highlight;
            }
            set
            {
                m_Highlight = value;
            }
        }
  
    }
}
