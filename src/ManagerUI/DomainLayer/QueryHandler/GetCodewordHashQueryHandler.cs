/*
 * Asks the user for a codeword hash through a dialog. The form factory supplies the builder for
 * the form named ElevatedRightsControl, which receives a 32-byte buffer to write into. The buffer
 * is returned only if the dialog ends with OK and its content differs from a fresh zero buffer;
 * otherwise the result is null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommandPattern;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetCodewordHashQueryHandler : IQueryHandler<GetCodewordHashQuery, byte[]>
    {
        private readonly IQueryHandler<GetFormFactoryQuery, Func<object, Form>> _getForm;

        public GetCodewordHashQueryHandler(IQueryHandler<GetFormFactoryQuery, Func<object, Form>> getForm)
        {
            _getForm = getForm;
        }

        public byte[] Handle(GetCodewordHashQuery req)
        {
            byte[] hash = new byte[32];

            // The using block disposes the dialog when it ends, whether the hash is returned or
            // not.
            using (var dialog = _getForm.Handle("ElevatedRightsControl")(hash))
            {
                var resp = dialog.ShowDialog();
                if (resp == DialogResult.OK && !hash.SequenceEqual(new byte[32]))
                    return hash;
            }

            return null;
        }

    }
}
