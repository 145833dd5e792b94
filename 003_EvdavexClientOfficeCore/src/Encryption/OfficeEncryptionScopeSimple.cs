namespace Evdavex.Client.Office.Core.Encryption
{
    using Evdavex.Client.Common.Exceptions;
    using Evdavex.Client.Tools.Encryption;
    using System.Security.Principal;

    /// <summary>
    /// Provides encryption and decryption for common strings.
    /// </summary>
    internal class OfficeEncryptionScopeSimple : EncryptionScope
    {
        /// <summary>
        /// The first tcOEAXxZlnufeMYcyx encrypted common key.
        /// </summary>
        // Do not modify this key as it effects all encrypted users
        private const string firstCommonKey = "fx_beew[VMXiW`_MPtgYGAP_riJhCxedbjAOkeZNaY`\\\\fgdfAtl\\\\yYNehAjv\\\\OYXbnGg_Q[e[Yrg[nrLF]gHLIdJ\\\\V`kt^lRAHsr`wGjZHB`aaKtH_pxaQMYJwKJjijvg`fStAeIWwhEGDbuLedVgmkju[hclwyjXEsAtqyHshbdbHRFUPxEFTPsouWZRBVYwxgCKaBTf\\\\]xLHImIcO]yteDoyLxZ`prRIfd[PtmNdYcqQhhmdRimsYCTcMLVCsGfdfC[^Srh[OU\\\\BM_Q^KpNGEYjdQrDiXLjSvMdeMPQYARdDaRVhtqqDr_`NSpN[oyDDeIEAteQu`nGlofCx\\\\UnaTg[WfWSVBpdBOaYYMVmP`v]DYmXgmPxZL]iwghT^SttiKE^OMdkGa_AXJWxsxfblrKplr\\\\k_BPveCnsTPJZJ^rrg\\\\QmPi[_gRHqyOkVkrLFRbVVV^ddoLYNyRJQah[o`kPStwsF^miQSlaEGtXlFqj[stqhF[oCXV_`RC\\\\Yd_FB\\\\HuNkEKfQijiBnZyFLyDxfsvNAmDYyIakhykydvAPIlhfp_]c\\\\SX_BCpOxykRHNQaJwSohA\\\\OxmotKPX[PZvgjBifJ]AdLiIu[H]rMht[pI`ONuDhbPCgQdpHNffLArDPesYCm_Nb_\\\\pa[[YNYRBvf\\\\eqQUd`Bi[wFQdT]AuCB[HnmPflNYmipHcIOblXug`pAr[KqFjXVxtLTpDBhqSbulGxg[EuO]HTtRnun\\\\uIhVSrNXoX_kjDUwtOk]]WAoIsq`QCCIMMvJt`YOjPegW^mDyvW_JRx^IrMYAgGmUV_]HLDTp]lNlSYeGm`Ue^xtNXBBTyNDJrRAyPvnsDig_jloYbSNGlHpWdPiKCApOiEsAYeqpl\\\\boRV]fLblgAvXj[cVANdpCrYofrnAv[WUP`BFNlCxZOINmgJ_pPqcIe_vs`qmWboLdaHKZ]HNKeWnjKCyiOJgdmLeBELhtPbrYvdL`xFSHcY^OjMi^rDHXIbpV\\\\JVRZTtD^VmapYjJq_B";

        /// <summary>
        /// The second tcOEAXxZlnufeMYcyx encrypted common key.
        /// </summary>
        // Do not modify this key as it effects all encrypted users
        private const string secondCommonKey = "DHgyCyqrqQXQOSRgxwZ\\\\iKjUdeaHvgkNssqLCKZhUVSQtgfiEMKcKD`sWSVXYiuJ`JXV[Fen^lGTqZZvxqDj\\\\HDpSxninBOeZIkjPQOxbWFXvLBwrZYbfKgYFaC]Quy\\\\]\\\\shijghbEIFBesGvqqUcgxO[RdhNlgfXduZSSNImjyaCbW[hu`ZEeso]dMWFxZpX\\\\hWjZnccharhWMsuJASMNblkGvhFqDnQIJatyjOGvpVDAGGXT\\\\uxGdJsufc]F]lema`NeyuYlLPWMhjypQlUHpJ_ygxTGkBYDjQYarlUa\\\\LuUmgMudfokW]vXBNwAaSAKpT\\\\XQYx^WnfdOJMAlX]FLgfMUB`enUyJLj^YKoeKhQTcqRJqBwNJotyIgPDPsSjCo\\\\Y_fmpvlRXuTDVCrhdqGoTQkUlulVRUaRmUseKNHQW]]DodsAWKiruyIHnRBtKWADUBPAIM^WioYqng_HBkxHehVmMlpsLMFy]YhnTrrJgSIFaQSGltsZYrYge]nVWeK]iYTVxknIrnZR_PMuZjGRSfadABIqE\\\\mCIfVHwwHBFkadYGHUPsvf^sJDriUvcwDWAXJstFw\\\\cFLbEwLttmaL_H^O\\\\SPObKXHgKdAvO[JuZDYgbyt][CoVrqrtuXapitXgDtsSLwfRWPFEFbsTUkGHclnTkFBpsTL`ekcgFaR^W^xblnnT^N[xnPERF_bFvoYDE_YTxLNmZckEmMbvRhSerNkVfQa`yLbaFu^MVZURAh_K_y_swfnN]mKqmDggehmNBJyqhVaqSAeJhaqglgcTXTERjfYSlhgStQJUygKbEwt\\\\HAIMLAuwEZpgEgGBwOEeTSPXW\\\\gE\\\\BO[YcKj^LGlljNZZ\\\\PRaJeprPInkjpjSq[DLVO\\\\]W^kISscFowtLV^SVYbJ[VxmVVYuPJOENnoJesh`W_hvmu^wSHhlmEAGYjVlswTv`sgX`Th]kCmvgCAZr[bH[\\\\QInhkt^ufYKlVtOGXxZKBkREYWjutYUL[Db^cqcmyoWUkufFLlDch";

        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeEncryptionScopeSimple"/> class.
        /// </summary>
        /// <param name="userKey">The key combined into the user scope.</param>
        /// <param name="systemOwnerKey">The key combined into the system owner scope.</param>
        /// <exception cref="WindowsIdentityNotFoundException">Windows identity not found.</exception>
        internal OfficeEncryptionScopeSimple(string userKey, string systemOwnerKey)
        {
            var identity = WindowsIdentity.GetCurrent();
            // Guards the case where no Windows identity is returned; the constructor then throws
            // WindowsIdentityNotFoundException.
            if (identity == null)
            {
                throw new WindowsIdentityNotFoundException();
            }

            // The user scope joins the account name, the user SID and userKey with a fixed
            // separator. Any change to this format makes existing ciphertext unreadable.
            var userScope = string.Format("{0}{3}{1}{3}{2}", identity.Name, identity.User, userKey, "tcOEAXxZlnufeMYcyx");
            // The system scope uses the owner SID in place of the user SID, and a separator
            // different from the user scope's.
            var systemOwnerScope = string.Format("{0}{3}{1}{3}{2}", identity.Name, identity.Owner, systemOwnerKey, "vZGnUnYfumDwbVPEKxSTL");
            // The argument order pairs the second common key with the user scope and the first
            // with the system scope. Swapping either pair, or changing the trailing value, alters
            // the derived keys.
            base.Initialize(secondCommonKey, userScope, firstCommonKey, systemOwnerScope, 1u);
        }
    }
}
