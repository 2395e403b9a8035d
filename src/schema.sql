-- The payment plans that cursor P00002 reads, with sample rows for the README's example.
CREATE TABLE IF NOT EXISTS PCPlanPago (
  PCPlanPagoID bigint PRIMARY KEY,
  CorredorId bigint,
  ContratanteRut varchar(20),
  ContratanteNombreCompleto varchar(100),
  Estado varchar(20),
  PlanPagoDocumentadoFolio varchar(40),
  PolizaNumero varchar(40),
  CuotasVSTotalCuotas varchar(20),
  SesionId varchar(40),
  PolizaReaseguroFacultativo boolean
);
INSERT INTO PCPlanPago VALUES
  (1, 1, '12345678-9', 'Ana Rojas', 'Vencidas', 'F-101', 'P-501', '1/12', 'S1', false),
  (2, 1, '12345678-9', 'Ana Rojas', 'En Curso', 'F-102', 'P-502', '3/12', 'S1', true),
  (3, 1, '12345678-9', 'Ana Rojas', 'Por vencer', 'F-103', 'P-503', '5/12', 'S1', false),
  (4, 1, '12345678-9', 'Ana Rojas', 'Pagadas', 'F-104', 'P-504', '12/12', 'S1', false),
  (5, 1, '12345678-9', 'Ana Rojas', 'Vencidas', 'F-105', 'P-505', '2/6', 'S1', false),
  (6, 1, '12345678-9', 'Ana Rojas', 'Anuladas', NULL, 'P-506', NULL, NULL, NULL),
  (7, 1, '98765432-1', 'Luis Soto', 'Pagadas', 'F-107', 'P-507', '6/6', 'S2', false),
  (8, 2, '12345678-9', 'Ana Rojas', 'Pagadas', 'F-108', 'P-508', '6/6', 'S3', false)
ON CONFLICT DO NOTHING;
