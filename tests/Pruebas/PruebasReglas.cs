using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AsistCeramica.Classes;
using AsistCeramica.Classes.RandomCeramics;
using AsistCeramica.Utils;
using KD.SDK;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// Las reglas en que se apoyan los trabajos del asistente: configuración, correcciones de piezas
    /// especiales, metros cuadrados de muros y suelo, precios de catálogo y de la lista de precios, y
    /// el reparto de variantes. Los números esperados salen a mano del código y de Entorno.EscenaBase
    /// (escena en mm: 1 mm² = 1e-6 m²).
    /// </summary>
    public class PruebasReglas : IDisposable
    {
        public PruebasReglas()
        {
            Entorno.ReiniciarConfig();
            // Lo que deja la ventana principal al abrirse (frmPrincipal): correcciones activas y factores 0.25 / 0.5
            CalculosCeramicaEspecial.RealizarCorrecciones = true;
            CalculosCeramicaEspecial.FactorCorreccionX = 0.25;
            CalculosCeramicaEspecial.FactorCorreccionZ = 0.5;
        }

        public void Dispose()
        {
            Entorno.ReiniciarConfig();
            CalculosCeramicaEspecial.RealizarCorrecciones = false;
            CalculosCeramicaEspecial.FactorCorreccionX = 0;
            CalculosCeramicaEspecial.FactorCorreccionZ = 0;
        }

        /// <summary>Abre la escena base con los cambios y lee sus muros como el asistente.</summary>
        static ListaMuros Muros(params string[] cambios)
        {
            Entorno.AbrirEscena(cambios);
            return new ListaMuros(new Appli());
        }

        /// <summary>m² de la pieza <paramref name="id"/> del muro <paramref name="muro"/>.</summary>
        static double M2(ListaMuros muros, int muro, int id)
        {
            Ceramica c = muros.Single(m => m.Id == muro).ListaCeramica.Single(x => x.Id == id);
            return c.Mcuads * c.CoefDimension;
        }

        #region Configuración (Config.cfg)

        static readonly string[] ConfigPorDefecto =
        {
            "ReferenciasIgnoradas=", "AcabadosIgnorados=", "IncrementoPorcentaje=10", "ImagenPreview=Imagen2.jpg",
            "ImagenLogoPresupuesto=ImagenLogoPresupuesto.jpg", "ImagenLogoPedido=ImagenLogoPedido.jpg",
            "UrlAyudaOnline=http://www.ayuda-plugin.example/docpdf/asistceramica/docasistceramica.html",
            "InformePresupuesto=rptDocumento.rpt", "InformePedido=rptDocumentoPedido.rpt",
            "InformePlanoInstalacion=rptDocumentoPlanoInstalacion.rpt",
        };

        [Fact]
        public void ConfigSinFicheroEscribeLosValoresPorDefecto()
        {
            // El constructor ya borró Config.cfg y lo volvió a crear: diez líneas en el orden que GuardarConfig escribe por posición
            string ruta = Configuracion.PathPlugin + "Config.cfg";
            Assert.Equal(ConfigPorDefecto, File.ReadAllLines(ruta));
            Assert.Equal(10, Configuracion.IncrementoPorcentaje);
            Assert.Equal(1.1, Configuracion.IncrementoPorcentajeMultiplicador, 9);
            Assert.Empty(Configuracion.ReferenciasIgnoradas);
            Assert.Empty(Configuracion.AcabadosIgnorados);
        }

        [Theory]
        [InlineData("15", 15, 1.15)]   // 15 % -> (15 + 100) / 100
        [InlineData("quince", 0, 1.0)] // número ilegible: incremento 0, multiplicador 1
        public void ConfigExistenteSeLee(string incremento, double esperado, double multiplicador)
        {
            string[] lineas = ConfigPorDefecto.ToArray();
            lineas[0] = "ReferenciasIgnoradas=REV-A,,REV-B,";
            lineas[1] = "AcabadosIgnorados=,BLB-T2";
            lineas[2] = "IncrementoPorcentaje=" + incremento;
            lineas[8] = "InformePedido=otro.rpt";
            File.WriteAllLines(Configuracion.PathPlugin + "Config.cfg", lineas);
            Configuracion.LeerConfig();

            // Las entradas vacías se descartan
            Assert.Equal(new[] { "REV-A", "REV-B" }, Configuracion.ReferenciasIgnoradas);
            Assert.Equal(new[] { "BLB-T2" }, Configuracion.AcabadosIgnorados);
            Assert.Equal(esperado, Configuracion.IncrementoPorcentaje);
            Assert.Equal(multiplicador, Configuracion.IncrementoPorcentajeMultiplicador, 9);
            Assert.Equal("otro.rpt", Configuracion.InformePedido);
        }

        [Theory]
        [InlineData("12", true)]
        [InlineData("doce", false)]
        public void ConfigGuardaSoloNumerosValidos(string valor, bool aceptado)
        {
            string ruta = Configuracion.PathPlugin + "Config.cfg";
            List<string> vistos = null;
            Entorno.EnHiloVentanas(() =>
            {
                DataTable tabla = Configuracion.ConfigToDataTable();
                Assert.Equal("10", tabla.Rows[0]["Valor"]);
                tabla.Rows[0]["Valor"] = valor;
                vistos = Entorno.ContestandoDialogos(DialogResult.OK, () => Configuracion.DataTableToConfig(tabla));
            });

            string[] esperado = ConfigPorDefecto.ToArray();
            if (aceptado)
            {
                Assert.Empty(vistos);
                esperado[2] = "IncrementoPorcentaje=" + valor;
            }
            else
            {
                Assert.Contains(vistos, v => v.Contains("Configuración no válida para IncrementoPorcentaje. Valor proporcionado: " + valor));
            }
            // Solo cambia la línea del incremento, y solo si el número es válido; se relee del fichero
            Assert.Equal(esperado, File.ReadAllLines(ruta));
            Configuracion.LeerConfig();
            Assert.Equal(aceptado ? 12 : 10, Configuracion.IncrementoPorcentaje);
        }

        [Fact]
        public void ConfigGuardaUnValorAntesDeLeerElFichero()
        {
            // Como al arrancar el programa: nada ha leído aún Config.cfg
            typeof(Configuracion).GetField("_Config", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Configuracion.UrlAyudaOnline = "http://ayuda.example/";

            string[] esperado = ConfigPorDefecto.ToArray();
            esperado[6] = "UrlAyudaOnline=http://ayuda.example/";
            Assert.Equal(esperado, File.ReadAllLines(Configuracion.PathPlugin + "Config.cfg"));
        }

        #endregion

        #region Piezas especiales (CalculosCeramicaEspecial)

        [Theory]
        [InlineData("BLB_1_3_3060_MH", true, true, false)]
        [InlineData("BLB_4_3_3060_MH", true, true, true)]   // media pieza "4": no cobra m²
        [InlineData("BLB_5_3_3060_TV", true, true, false)]
        [InlineData("BLB_SD_3_3060_SD", true, false, false)] // "SD" es especial (junta) pero no se corrige
        [InlineData("BLB_6_3_3060_MH", false, false, false)]
        [InlineData("REV-BLB", false, false, false)]           // sin "_": ni especial ni a corregir
        public void ClasificacionDeReferencias(string referencia, bool especial, bool aCorregir, bool ignorarM2)
        {
            Assert.Equal(especial, CalculosCeramicaEspecial.EsCeramicaEspecial(referencia));
            Assert.Equal(aCorregir, CalculosCeramicaEspecial.EsCeramicaACorregirRecortes(referencia));
            Assert.Equal(ignorarM2, CalculosCeramicaEspecial.PiezaIgnorarM2(referencia));
        }

        /// <summary>
        /// Módulo de 1200 x 600 (dimX x dimY). Horizontal: X en cuartos (MH) o sextos (TH), alto a la
        /// mitad. Vertical: ancho a la mitad y X a la mitad para 3, 4 y 5; Z y alto en cuartos (MV) o
        /// sextos (TV).
        /// </summary>
        [Theory]
        //           referencia            X     Z    dimX  dimY
        [InlineData("BLB_1_3_3060_MH", 0, 300, 600, 300)]
        [InlineData("BLB_2_3_3060_MH", 600, 300, 600, 300)]
        [InlineData("BLB_3_3_3060_MH", 300, 0, 600, 300)]
        [InlineData("BLB_4_3_3060_MH", 0, 0, 300, 300)]
        [InlineData("BLB_5_3_3060_MH", 900, 0, 300, 300)]
        [InlineData("BLB_2_3_3060_TH", 600, 300, 600, 300)]
        [InlineData("BLB_3_3_3060_TH", 400, 0, 600, 300)]
        [InlineData("BLB_4_3_3060_TH", 0, 0, 400, 300)]
        [InlineData("BLB_5_3_3060_TH", 1000, 0, 200, 300)]
        [InlineData("BLB_1_3_3060_MV", 0, 0, 600, 300)]
        [InlineData("BLB_2_3_3060_MV", 0, 300, 600, 300)]
        [InlineData("BLB_3_3_3060_MV", 600, 150, 600, 300)]
        [InlineData("BLB_4_3_3060_MV", 600, 0, 600, 150)]
        [InlineData("BLB_5_3_3060_MV", 600, 450, 600, 150)]
        [InlineData("BLB_2_3_3060_TV", 0, 300, 600, 300)]
        [InlineData("BLB_3_3_3060_TV", 600, 200, 600, 300)]
        [InlineData("BLB_4_3_3060_TV", 600, 0, 600, 200)]
        [InlineData("BLB_5_3_3060_TV", 600, 500, 600, 100)]
        [InlineData("BLB_SD_3_3060_SD", 0, 0, 1200, 600)]     // no especial: sin corrección
        [InlineData("BLB_2_3_3060", 0, 0, 1200, 600)]         // sin quinta parte no hay desplazamiento
        [InlineData("BLB_2_3_3060_XX", 0, 0, 1200, 600)]      // desplazamiento desconocido
        public void CorreccionesPorPiezaYDesplazamiento(string referencia, int x, int z, int dimX, int dimY)
        {
            // Antes, una pieza vertical deja su factor Z (6 en TV): no cambia las horizontales
            CalculosCeramicaEspecial.CorregirDimY("BLB_5_3_3060_TV", 600);
            Assert.Equal(x, CalculosCeramicaEspecial.CorregirX(referencia, 1200));
            Assert.Equal(z, CalculosCeramicaEspecial.CorregirZ(referencia, 600));
            Assert.Equal(dimX, CalculosCeramicaEspecial.CorregirDimX(referencia, 1200));
            Assert.Equal(dimY, CalculosCeramicaEspecial.CorregirDimY(referencia, 600));

            // Con las correcciones apagadas ninguna pieza se corrige
            CalculosCeramicaEspecial.RealizarCorrecciones = false;
            Assert.Equal(new[] { 0, 0, 1200, 600 }, new[]
            {
                CalculosCeramicaEspecial.CorregirX(referencia, 1200), CalculosCeramicaEspecial.CorregirZ(referencia, 600),
                CalculosCeramicaEspecial.CorregirDimX(referencia, 1200), CalculosCeramicaEspecial.CorregirDimY(referencia, 600),
            });
        }

        #endregion

        #region Metros cuadrados en los muros (Ceramica.Mcuads, Muro.McuadsACubrir)

        // Ventana del muro 1: X 1800..2700, Z 1500..2100 (la puerta está en X 600..1500, Z 0..2100)
        const string Ventana = "Id=12 | OI_OBJECT_TYPE=2 | Muro=1 | OI_NAME=Ventana | OI_POSX=1800 | OI_POSY=0 | OI_POSZ=1500 | OI_DIMX=900 | OI_DIMY=100 | OI_DIMZ=600";

        /// <summary>Pieza de 600 x 300 (180000 mm²) añadida como Id 150 en la escena con la ventana.</summary>
        [Theory]
        [InlineData("OI_POSX=200 | OI_POSZ=300", 0.12)]    // puerta a la derecha de la pieza: (200+600-600)·300 = 60000 fuera
        [InlineData("OI_POSX=1100 | OI_POSZ=300", 0.06)]   // puerta a la izquierda: (1500-1100)·300 = 120000 fuera
        [InlineData("OI_POSX=700 | OI_POSZ=1950", 0.09)]   // encima del dintel (2100): (300-(2250-2100))·600 = 90000 fuera
        [InlineData("OI_POSX=1800 | OI_POSZ=1300", 0.12)]  // bajo la ventana (1500), a ras de su borde izquierdo: (1600-1500)·600 = 60000 fuera
        [InlineData("OI_POSX=2300 | OI_POSZ=1600", 0.06)]  // ventana a la izquierda: (2700-2300)·300 = 120000 fuera
        [InlineData("OI_POSX=2600 | OI_POSZ=600", 0.12)]   // borde derecho del muro (3000): 200·300 fuera
        [InlineData("OI_POSX=-400 | OI_POSZ=600", 0.06)]   // borde izquierdo: 400·300 fuera
        [InlineData("OI_POSX=300 | OI_POSZ=2200", 0.12)]   // techo (2400): 100·600 fuera
        [InlineData("OI_POSX=-400 | OI_POSZ=2200", 0.04)]  // izquierda y techo: 400·300 y 100·(600-400) fuera
        [InlineData("OI_POSX=3100 | OI_POSZ=600", 0.0)]    // fuera del muro por la derecha
        [InlineData("OI_POSX=-700 | OI_POSZ=600", 0.0)]    // fuera por la izquierda (no llega a 0)
        [InlineData("Muro=2 | OI_POSX=3000 | OI_POSY=2000 | OI_POSZ=0", 0.12)] // muro 2 a 90°: X 2000 en el muro, 200·300 fuera por su borde (2400)
        [InlineData("OI_REFERENCE=BLB_1_3_3060 | OI_POSX=700 | OI_POSZ=300", 0.0)] // pieza especial dentro del hueco de la puerta
        public void RecortesDePiezasEnMuros(string pieza, double esperado)
        {
            ListaMuros muros = Muros(Ventana, "Id=150 | Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | " + pieza);
            int muro = pieza.StartsWith("Muro=2") ? 2 : 1;
            Assert.Equal(esperado, M2(muros, muro, 150), 6);
        }

        [Theory]
        [InlineData("ReferenciasIgnoradas", "REV-BLB", 0.0, 0.5)] // la referencia de catálogo de las piezas del muro
        [InlineData("AcabadosIgnorados", "PAV-T1", 0.585, 0.0)]  // el acabado de las baldosas del suelo
        public void PiezasIgnoradasNoCuentan(string lista, string valor, double muro, double suelo)
        {
            (lista == "ReferenciasIgnoradas" ? Configuracion.ReferenciasIgnoradas : Configuracion.AcabadosIgnorados).Add(valor);
            ListaMuros muros = Muros();
            var s = new Suelo(new Appli());
            Assert.Equal(muro, muros.Single(m => m.Id == 1).ListaCeramica.Sum(c => c.Mcuads * c.CoefDimension), 6);
            Assert.Equal(suelo, s.ListaCeramica.Sum(c => c.Mcuads * c.CoefDimension), 6);
        }

        /// <summary>Módulo de 1200 x 600 en X 300, Z 0, que pisa la puerta (X 600).</summary>
        [Theory]
        [InlineData("BLB_1_3_3060_MH", 0, true, 0.18)]   // por pieza: un cuarto del módulo, sin recortes
        [InlineData("BLB_4_3_3060_MH", 0, true, 0.0)]    // por pieza, media pieza "4": nada
        [InlineData("BLB_1_3_3060_MH", 0, false, 0.72)]  // sin correcciones: el módulo entero
        [InlineData("BLB_SD_3_3060_SD", 0, true, 0.72)]  // por pieza, no especial: entera aunque pise la puerta
        [InlineData("BLB_1_3_3060_MH", 38, true, 0.09)]  // por m²: 600 x 300 en X 300..900, Z 300: (900-600)·300 fuera
        [InlineData("BLB_1_3_3060_MH", 38, false, 0.18)] // por m² sin correcciones: 1200 x 600 menos (1500-600)·600
        public void FacturacionYCorrecciones(string referencia, int facturacion, bool correcciones, double esperado)
        {
            CalculosCeramicaEspecial.RealizarCorrecciones = correcciones;
            ListaMuros muros = Muros(string.Format("Id=150 | Plantilla=BLB | OI_REFERENCE={0} | OI_MEASURETYPE={1} | OI_POSX=300 | OI_POSZ=0 | OI_DIMX=1200 | OI_DIMY=600", referencia, facturacion));
            Assert.Equal(esperado, M2(muros, 1, 150), 6);
        }

        [Fact]
        public void HuecosConSuIdYElDelMuro()
        {
            Muro muro = Muros(Ventana).Single(m => m.Id == 1);
            Assert.Equal(new[] { "11-1", "12-1" }, muro.ListaObjetoPared.Select(o => o.Id + "-" + o.IdPared));
        }

        /// <summary>Ángulo de 90,5° escrito con punto o con coma: lo mismo en el muro, sus huecos, el suelo y sus baldosas.</summary>
        [Theory]
        [InlineData("90.5")]
        [InlineData("90,5")]
        public void AngulosConDecimalesConPuntoOComa(string angulo)
        {
            // El generador de variantes abre la escena y lee también el ángulo de las baldosas
            GeneradorAleatorio g = Generar(GeneradorAleatorio.ALEATORIO_SUELO,
                "OI_DIMZ=2400 | OI_OXY=90 => OI_DIMZ=2400 | OI_OXY=" + angulo, "OI_OXY=90 | SURFACE => OI_OXY=" + angulo + " | SURFACE",
                "OI_DIMZ=2100 => OI_DIMZ=2100 | OI_OXY=" + angulo, "5050_SD | OI_POSX=0 | OI_POSY=0 | OI_POSZ=0 => 5050_SD | OI_POSX=0 | OI_POSY=0 | OI_POSZ=0 | OI_OXY=" + angulo);
            var appli = new Appli();
            ListaMuros muros = new ListaMuros(appli);
            var suelo = new Suelo(appli);
            Assert.Equal(new[] { 90.5, 90.5, 90.5, 90.5, 90.5 }, new[]
            {
                muros.Single(m => m.Id == 2).OXY, muros.Single(m => m.Id == 1).ListaObjetoPared.Single().OXY, suelo.OXY, suelo.ListaCeramica.Single(c => c.Id == 201).OXY,
                g.listaAzulejos.Single(a => a.Id == 201).AngleXY,
            });
        }

        [Theory]
        [InlineData("", 1, 5.31)]     // 3000·2400 - puerta 900·2100
        [InlineData(Ventana, 1, 4.77)] // y la ventana 900·600
        [InlineData("", 2, 5.76)]     // 2400·2400 sin huecos
        public void SuperficieACubrirDelMuro(string cambio, int muro, double esperado)
        {
            Assert.Equal(esperado, Muros(cambio).Single(m => m.Id == muro).McuadsACubrir, 6);
        }

        #endregion

        #region Metros cuadrados en el suelo (Suelo)

        /// <summary>
        /// Suelo de 2400 x 3000 girado 90°: la X de las baldosas, medida desde la primera (201), se
        /// compara con 3000 y la Y con 2400. Baldosa de 500 x 500 (250000 mm²) añadida como Id 203.
        /// </summary>
        [Theory]
        [InlineData("OI_POSX=2800 | OI_POSY=0", 0.10)]    // (2800+500-3000)·500 fuera
        [InlineData("OI_POSX=1000 | OI_POSY=2100", 0.15)] // (2100+500-2400)·500 fuera
        [InlineData("OI_POSX=3000 | OI_POSY=0", 0.0)]     // fuera por X
        [InlineData("OI_POSX=1000 | OI_POSY=2400", 0.0)]  // fuera por Y
        public void RecortesDeBaldosasEnElSuelo(string baldosa, double esperado)
        {
            Entorno.AbrirEscena("Id=203 | Plantilla=PAV | OI_REFERENCE=PAV_SD_3_5050_SD | " + baldosa);
            Ceramica c = new Suelo(new Appli()).ListaCeramica.Single(x => x.Id == 203);
            Assert.Equal(esperado, c.Mcuads * c.CoefDimension, 6);
        }

        [Fact]
        public void SinSueloEnLaEscenaNoSeTomaOtroObjeto()
        {
            Entorno.AbrirEscena("SURFACE_COMPLEMENT=4 | OI_NAME=Suelo => OI_NAME=Suelo");
            var suelo = new Suelo(new Appli());
            Assert.Equal(new[] { 0, 0, 0 }, new[] { suelo.Id, suelo.DimX, suelo.DimY });
        }

        [Fact]
        public void SuperficieDelSueloRedondeadaATresDecimales()
        {
            Entorno.AbrirEscena("SURFACE=7.2 => SURFACE=12.34567");
            Assert.Equal(12.346, new Suelo(new Appli()).Superficie);
        }

        #endregion

        #region Precios (Proveedor, ListaCeramicaPrecio)

        /// <summary>
        /// Valor de punto 1.5 y coeficiente de venta 2 en las dos familias; IVA 25 %. REV no lleva IVA
        /// en el catálogo: 18·1.5 = 27 coste, ·2 = 54 venta. PAV lo lleva: 30·1.5·100/125 = 36, ·2 = 72.
        /// </summary>
        [Theory]
        [InlineData("CPR-REV Revestimientos", "BLB", 18, 1, 54)]
        [InlineData("CPR-REV Revestimientos", "BLB", 18, 0, 27)]
        [InlineData("CPR-PAV Pavimentos", "PAV", 30, 1, 72)]
        [InlineData("CPR-PAV Pavimentos", "PAV", 30, 0, 36)]
        [InlineData("CPR-REV Revestimientos", "ZZZ", 18, 1, 18)] // familia sin coeficientes: el precio original
        public void PrecioSegunCatalogo(string catalogo, string familia, double precio, int tipo, double esperado)
        {
            Entorno.AbrirEscena("BLB;Revestimiento;1.00;1.00 => BLB;Revestimiento;1.50;1.00", "PAV;Pavimento;1.00 => PAV;Pavimento;1.50");
            var proveedor = new Proveedor(new Appli(), catalogo);
            Assert.Equal("Cerámicas Prueba", proveedor.Nombre);
            Assert.Equal(esperado, proveedor.PrecioSegunCatalogo(precio, 25, catalogo, familia, tipo), 9);
        }

        [Fact]
        public void ProveedorUnoPorNombreYCoeficientesDelCatalogoPedido()
        {
            Entorno.AbrirEscena();
            var appli = new Appli();
            var revestimientos = new Proveedor(appli, "CPR-REV Revestimientos");
            Assert.Single(new HashSet<Proveedor> { revestimientos, new Proveedor(appli, "CPR-PAV Pavimentos") });

            // Un catálogo aún sin rango lee las líneas del catálogo que se le pide (1: CPR-PAV)
            var catalogo = new ProveedorCatalogo(revestimientos);
            catalogo.RecuperaInfoCatalogo(1);
            Assert.Equal(2.0, catalogo.InfoCoefCatalogo.RecuperaCoefPorCodigoTipo("PAV", 1).CoefVenta);
        }

        static ListaCeramicaPrecio Precios(params string[] cambios)
        {
            Entorno.AbrirEscena(cambios);
            var appli = new Appli();
            List<Ceramica> ceramicas = new ListaMuros(appli).ListaCeramicaPorRefNombre.ToList();
            ceramicas.AddRange(new Suelo(appli).ListaCeramicaPorRefNombre);
            return new ListaCeramicaPrecio(ceramicas, appli.Scene);
        }

        /// <summary>
        /// Pared: 0.64 m² (0.585 + 10 %) a 18·2 = 36 → 23.04, sin IVA en el catálogo. Suelo: 0.55 m² a
        /// 30·100/(100+IVA)·2. Sin IVA en la escena, o con IVA ≤ 0, se toma el 1 %.
        /// </summary>
        [Theory]
        [InlineData("", 10, 25.34, 30.00, 33.00)]                                               // 23.04·1.1; 0.55·54.5454
        [InlineData("TVAPourcentage() = 10 => TVAPourcentage() = 0", 1, 23.27, 32.67, 33.00)]   // 23.04·1.01; 0.55·59.4059 = 32.67 → ·1.01
        public void PreciosDeParedYSueloConIVA(string cambio, double iva, double paredesConIVA, double suelo, double sueloConIVA)
        {
            ListaCeramicaPrecio precios = Precios(cambio);
            Assert.Equal(iva, precios.IVAEscena);
            Assert.Equal(23.04, precios.PrecioParedes);
            Assert.Equal(paredesConIVA, precios.PrecioParedesConIVA);
            Assert.Equal(suelo, precios.PrecioSuelo);
            Assert.Equal(sueloConIVA, precios.PrecioSueloConIVA);
        }

        [Fact]
        public void PreciosDeCosteYPorPieza()
        {
            // Dos piezas 106 y 107 de otra referencia que se cobran por pieza: 2 piezas a 18·2 = 36
            string porPieza = "Plantilla=BLB | OI_REFERENCE=BLB_SD_3_3060_SD | OI_CATALOGREFERENCE=REV-PZ | OI_MEASURETYPE=0 | OI_POSX=0 | OI_POSZ=1500";
            ListaCeramicaPrecio precios = Precios("Id=106 | " + porPieza, "Id=107 | " + porPieza);

            // Coste: pared 0.64·18 + 2·18 = 47.52; suelo 0.55·30/1.1 = 15 (sin coeficiente de venta)
            Assert.Equal(47.52, precios.PrecioCostoParedes, 6);
            Assert.Equal(15.0, precios.PrecioCostoSuelo, 6);
            // Venta: pared 23.04 + 2·36 = 95.04; leer un precio de venta vuelve a poner la lista en venta
            Assert.Equal(95.04, precios.PrecioParedes);
            CeramicaPrecio pieza = precios.Single(p => p.Referencia == "REV-PZ");
            Assert.Equal(new object[] { "Pieza", 2.0, 36.0, 0 }, new object[] { pieza.Unidad, pieza.Cantidad, pieza.Precio, pieza.TipoCeramica });
            CeramicaPrecio baldosa = precios.Single(p => p.Referencia == "PAV-CEM");
            Assert.Equal(new object[] { "m2", 0.55, 10 }, new object[] { baldosa.Unidad, baldosa.Cantidad, baldosa.TipoCeramica });
        }

        #endregion

        #region Variantes aleatorias (GeneradorAleatorio, AzulejosEnEscena, Azulejo)

        static GeneradorAleatorio Generar(int modo, params string[] cambios)
        {
            Entorno.AbrirEscena(cambios);
            var generador = new GeneradorAleatorio(new Appli(), 0);
            Entorno.EnHiloVentanas(() => Assert.True(generador.MainProcess2(0, modo)));
            return generador;
        }

        [Theory]
        [InlineData(GeneradorAleatorio.ALEATORIO_PAREDES, new[] { 101, 102, 103, 104, 105, 107 })]
        [InlineData(GeneradorAleatorio.ALEATORIO_SUELO, new[] { 201, 202 })]
        [InlineData(GeneradorAleatorio.ALEATORIO_TODO, new[] { 101, 102, 103, 104, 105, 201, 202, 107 })]
        public void VariantesSegunLaReferencia(int modo, int[] ids)
        {
            // 106: cerámica sin acabados, nunca se toma; 107: serie de 2 variantes en la tercera parte de la referencia
            GeneradorAleatorio g = Generar(modo,
                "Id=106 | OI_OBJECT_TYPE=24 | Muro=1 | OI_REFERENCE=BLB_SD_3_3060_SD | OI_DIMX=600 | OI_DIMY=300 | OI_POSZ=1200",
                "Id=107 | Plantilla=BLB | OI_REFERENCE=BLB_SD_2_3060_SD | OI_POSX=0 | OI_POSY=0 | OI_POSZ=1500");
            Scene escena = new Appli().Scene;

            Assert.Equal(ids, g.listaAzulejos.Select(a => a.Id));
            foreach (Azulejo a in g.listaAzulejos)
            {
                Assert.Equal(a.Id == 107 ? 2 : 3, a.TotalCeramicaSerie);
                // Solo la media pieza "_4" queda sin sortear aquí; las demás llevan su variante en la escena
                Assert.Equal(a.Id == 104, a.EsMediaCeramica);
                Assert.Equal(a.Id != 104, a.Randomizado);
                if (a.Randomizado)
                    Assert.Equal(a.Tipo.ToString(), escena.ObjectGetFinishesConfig(a.Id));
                Assert.InRange(int.Parse(escena.ObjectGetFinishesConfig(a.Id)), 0, a.TotalCeramicaSerie - 1);
            }
            // Dos piezas sorteadas seguidas no repiten variante
            List<Azulejo> sorteadas = g.listaAzulejos.Where(a => a.Randomizado).ToList();
            for (int i = 1; i < sorteadas.Count; i++)
                Assert.NotEqual(sorteadas[i - 1].Tipo, sorteadas[i].Tipo);
        }

        [Fact]
        public void MediasPiezasSeEmparejanConSuModulo()
        {
            // Muro 2 con desplazamiento MH: media "_4" en Y 0, su "_5" a 600 (un ancho) y otra "_5" a 1500
            GeneradorAleatorio g = Generar(GeneradorAleatorio.ALEATORIO_PAREDES,
                "Id=301 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_4_3_3060_MH | OI_POSX=3000 | OI_POSY=0 | OI_POSZ=0",
                "Id=302 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_5_3_3060_MH | OI_POSX=3000 | OI_POSY=600 | OI_POSZ=0",
                "Id=303 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_5_3_3060_MH | OI_POSX=3000 | OI_POSY=1500 | OI_POSZ=0",
                "Id=304 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_1_3_3060_MH | OI_POSX=3000 | OI_POSY=1200 | OI_POSZ=0",
                // Otra pareja tres filas más arriba, tras dos filas sin medias piezas
                "Id=305 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_4_3_3060_MH | OI_POSX=3000 | OI_POSY=0 | OI_POSZ=900",
                "Id=306 | Plantilla=BLB | Muro=2 | OI_REFERENCE=BLB_5_3_3060_MH | OI_POSX=3000 | OI_POSY=600 | OI_POSZ=900");
            Scene escena = new Appli().Scene;
            Func<int, Azulejo> azulejo = id => g.listaAzulejos.Single(a => a.Id == id);

            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { 301, 302, 303, 304 }.Select(id => azulejo(id).TipoDesplazamiento));
            Assert.Equal(new[] { true, true, true, false }, new[] { 301, 302, 303, 304 }.Select(id => azulejo(id).EsMediaCeramica));
            // La "_4" sortea una variante distinta de 0 (la fila empieza con la última a 0) y su pareja la copia
            Assert.NotEqual("0", escena.ObjectGetFinishesConfig(301));
            Assert.Equal(escena.ObjectGetFinishesConfig(301), escena.ObjectGetFinishesConfig(302));
            Assert.True(azulejo(302).Randomizado);
            // La "_5" que no está a un ancho de ninguna "_4" no se toca
            Assert.False(azulejo(303).Randomizado);
            Assert.Equal("0", escena.ObjectGetFinishesConfig(303));
            Assert.True(azulejo(306).Randomizado);
            Assert.Equal(escena.ObjectGetFinishesConfig(305), escena.ObjectGetFinishesConfig(306));
        }

        /// <summary>
        /// Muro 1 con desplazamiento MV (su primera pieza, 101): parejas "_4"/"_5" una encima de otra
        /// en X 0 y X 600, tras la media de X 1800 (104); con o sin otra media en el muro 2 antes que ellas.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MediasPiezasEnVariasColumnasDelMuroVertical(bool otroMuro)
        {
            string media = "Plantilla=BLB | OI_REFERENCE=BLB_{0}_3_3060_MV | OI_POSX={1} | OI_POSY={2} | OI_POSZ={3}";
            GeneradorAleatorio g = Generar(GeneradorAleatorio.ALEATORIO_PAREDES,
                "OI_REFERENCE=BLB_SD_3_3060_SD | OI_POSX=0 => OI_REFERENCE=BLB_1_3_3060_MV | OI_POSX=0",
                otroMuro ? "Id=300 | Muro=2 | " + string.Format(media, 5, 3000, 300, 0) : "",
                "Id=301 | " + string.Format(media, 4, 0, 0, 1200), "Id=302 | " + string.Format(media, 5, 0, 0, 1500),
                "Id=303 | " + string.Format(media, 4, 600, 0, 1200), "Id=304 | " + string.Format(media, 5, 600, 0, 1500));
            Scene escena = new Appli().Scene;

            Assert.All(new[] { 301, 302, 303, 304 }, id => Assert.True(g.listaAzulejos.Single(a => a.Id == id).Randomizado));
            Assert.Equal(escena.ObjectGetFinishesConfig(301), escena.ObjectGetFinishesConfig(302));
            Assert.Equal(escena.ObjectGetFinishesConfig(303), escena.ObjectGetFinishesConfig(304));
        }

        [Fact]
        public void SinCeramicaDelModoNoHayNadaQueRepartir()
        {
            GeneradorAleatorio g = Generar(GeneradorAleatorio.ALEATORIO_SUELO, "Id=201 | Plantilla=PAV => Id=201 | Muro=1 | Plantilla=PAV", "Id=202 | Plantilla=PAV => Id=202 | Muro=1 | Plantilla=PAV");
            Assert.Empty(g.listaAzulejos);
        }

        [Theory]
        [InlineData("BLB_SD_3_3060_SD", 0)]
        [InlineData("BLB_1_3_3060_MH", 1)]
        [InlineData("BLB_1_3_3060_TH", 2)]
        [InlineData("BLB_1_3_3060_MV", 3)]
        [InlineData("BLB_1_3_3060_TV", 4)]
        [InlineData("BLB_1_3_3060_XX", -1)]
        public void DesplazamientoDeLaQuintaParte(string referencia, int esperado)
        {
            Assert.Equal(esperado, new Azulejo { Referencia = referencia }.TipoDesplazamiento);
        }

        [Fact]
        public void RecuentoPorVarianteConMediasPiezas()
        {
            // Variante 1: 5 enteras + 3 medias = 5 + round(1.5) = 7; variante 2: 1 media = round(0.5) = 0;
            // variante 3: 2 enteras. Diferencia entre la más y la menos usada: 7 - 0
            var lista = new AzulejosEnEscena();
            Action<int, int, bool, int> poner = (n, tipo, media, muro) =>
            {
                for (int i = 0; i < n; i++) lista.Add(new Azulejo { Tipo = tipo, EsMediaCeramica = media, WallId = muro });
            };
            poner(5, 1, false, 2);
            poner(3, 1, true, 1);
            poner(1, 2, true, 2);
            poner(2, 3, false, 5);
            Assert.Equal(new[] { 7, 0, 2 }, new[] { 1, 2, 3 }.Select(lista.ContadorDeAzulejosPorTipo));
            Assert.Equal(7, lista.DiferenciaMinMax());
            Assert.Equal(new[] { 2, 1, 5 }, lista.ObtenerWallsIds());
        }

        #endregion
    }
}
