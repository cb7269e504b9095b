/*
 * Records one movement: a timestamp, whether it is an ENTRY or an OUT, and a virtual flag. Each
 * constructor assigns all three fields, so omitted arguments take fixed defaults.
 */
using System;

namespace time.track.logic
{
    public class Moviments
    {
        public enum MovimentClass { ENTRY = 0, OUT = 1 }

        private DateTime _movimentDate;
        private MovimentClass _movimentClassification;
        private bool _isVirtualMoviment;

        public DateTime MovimentDate
        {
            get { return _movimentDate; }
            set { _movimentDate = value; }
        }

        public MovimentClass MovimentClassification
        {
            get { return _movimentClassification; }
            set { _movimentClassification = value; }
        }

        public bool IsVirtualMoviment
        {
            get { return _isVirtualMoviment; }
            set { _isVirtualMoviment = value; }
        }

        /// <summary>
        /// Defaults are DateTime.MinValue, ENTRY and non-virtual, so an unset date can be detected
        /// by comparing it with MinValue.
        /// </summary>
        public Moviments()
        {
            _movimentDate = DateTime.MinValue;
            _movimentClassification = MovimentClass.ENTRY;
            _isVirtualMoviment = false;
        }

        /// <summary>
        /// Omitting the flag always yields a non-virtual movement.
        /// </summary>
        public Moviments(DateTime movDate, MovimentClass movClass)
        {
            _movimentDate = movDate;
            _movimentClassification = movClass;
            _isVirtualMoviment = false;
        }

        public Moviments(DateTime movDate, MovimentClass movClass, bool isVirtualmov)
        {
            _movimentDate = movDate;
            _movimentClassification = movClass;
            _isVirtualMoviment = isVirtualmov;
        }

    }
}
