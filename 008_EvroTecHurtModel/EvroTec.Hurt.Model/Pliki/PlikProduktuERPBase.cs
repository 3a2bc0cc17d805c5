/*
 * Abstract base for product files holding id, size, product id, extension and name. Id and
 * ProduktId reject zero when set, although both read as 0 until they are assigned.
 */
using System;

namespace EvroTec.Hurt.Model.Pliki
{

    public abstract class PlikProduktuERPBase
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                // A zero value throws ArgumentException with the property name as its message;
                // negative values are accepted.
                if (value == 0)
                {
                    throw new ArgumentException(nameof(Id));
                }

                _id = value;
            }
        }

        public int Rozmiar { get; set; }

        private long _produktId;

        public long ProduktId
        {
            get { return _produktId; }
            set
            {
                // This follows the same rule as Id: zero throws, and any other long value is
                // accepted.
                if (value == 0L)
                {
                    throw new ArgumentException(nameof(ProduktId));
                }

                _produktId = value;
            }
        }

        public string Rozszerzenie { get; protected set; }

        /// <summary>
        /// The setter is protected, so only subclasses can set the name; the photo subclasses
        /// compute it in the getter instead.
        /// </summary>
        public virtual string Nazwa { get; protected set; }

        protected PlikProduktuERPBase()
        {
        }
    }
}
