using Sunny.UI;

namespace Obsalin
{
    public partial class FrmDubicarsComSetting : UIEditForm
    {
        public static string d931f5fc23bbf2d8ca6cbae09bc308f2() => "pb695468bb644d9c2f3p36ac4b6579pp";

        public static string pa782872p6e23fdadc896d2dbp7d3823() => "dacb2a6db5f36b7d007306222d43dad6";

        public static string fa4fe47d4abd99f4723b7248fcf0eaae() => "dd67d9f7095b85ad77350fe1b6cd174b";

        public static string ppdbd5261p04f4f92849802e8b9p1192() => "p3bfb595ad47b736f678ep2cpbd30c3d";

        public static string pe63pc382e872fa93ab1b12ae8c7d9ff() => "bb46e4f0e07b0208db786351a81fcc8d";

        public static string pfb6d4fb6ad712p7f42ac60b10e200bc() => "c17c79584de7fc48e9914f92ecdcb1f8";

        public static string p5bddf04884ba55d44c67b06f8c7bdb3() => "p6209190533ebc009ead67ee63dc3ap3";

        public static string p260ef73fa07d5fbp20ddc52ea083ep9() => "p9ff75ea31a8c4003f1c7c4a2a929f3e";

        public static string pbp2f1dd4e7cd2p2a17698becap2p156() => "fcb67bb7475375cae9e81d0f1c8c5259";

        public static string pcp2d045p92pfpd10a4e825p197caaec() => "p418aep4p6841ca647dbd159b0e8e0a2";

        public static string p9bpbdc7f8027afa984cad9pfbe9c9b7() => "db9069282d94bb8889aaaa96a887f328";

        public static string f0c6996fa8c5fb15a7eabe04eb038c84() => "pbd0995021bc953b5114725dap31621e";


        public static string p3beeb1p59150820bb95bd3fb09885df() => "p68625298ce959eba23fdp9b7f3d9p27";

        public static string p5eacbece1e15da06d258cfd9737eecd() => "pe5p0ed41f46112827fc4d1cfa81p414";

        public static string d18a404033dabb955e2f51d8ed03dbc8() => "pd49ae6d91e6paa97fa7ee6d799pape6";

        public static string fc7cd92d3fae54ed0588ae5a6e61e9c2() => "p881a89e8pac4ddf2pbbca9b7b554df8";

        public static string f35f29b28a47b3ce15a6e916030a2c87() => "pf40d4bp77ba8bpdaa612ddb6067a25e";

        public static string pa5b7195ecae078e05512bb16fa0becc() => "e7726d5665e16b59694d3e734950699c";

        public static string ce35b5931839832e58d843ea0fa8ad5d() => "p509982dba95098p1ecd3e9b8af57353";

        public static string pf4fbdp93a4b2bpc735bdc1519pp33ad() => "p884f90223fa2ddb824bapaf4c9b6a0e";


        public static string d28166527133d1c0fbac0975d9027951() => "p933e59c7397ep764pa88f618p824fp8";

        public static string p438df7cf811eeb63ed7b8d16d3d9929() => "a1b7f1b9f5b59b3338c34b46b0daf10a";


        public static string pf2p0pd0ac80p323p2832ead6c5fbcc4() => "pcep941p9e31799615484e546p68ce73";

        public static string ppedb1ea2b005737340081bp3eap41f8() => "ea09c2f1ab644687b3ee9a2b04753bef";
    }
}


namespace Obsalin
{
    class aj : System.Attribute
    {
        public aj(string e)
        {
        }
    }
}
