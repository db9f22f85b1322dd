-- Stands in for the suite's company data: run after each company's own demo rows (corp1.sql, corp2.sql).

-- Goods names as the slips name them.
UPDATE tbGoods g SET GoodsName1 = (SELECT min(d.GoodsName1) FROM tbSalesSlipDetail d WHERE d.GoodsID = g.GoodsID);

-- Codes whose database width is fixed (MaxCodeLength) are kept zero-filled to it, as the program pads the codes it looks for.
UPDATE tbDepartment SET DepartmentCode = lpad(DepartmentCode, 15, '0');
UPDATE tbChargePerson SET ChargePersonCode = lpad(ChargePersonCode, 10, '0');
UPDATE tbProject SET ProjectCode = lpad(ProjectCode, 20, '0');
UPDATE tbWarehouse SET WarehouseCode = lpad(WarehouseCode, 10, '0');
UPDATE tbCreditCompany SET CreditCompanyCode = lpad(CreditCompanyCode, 10, '0');
UPDATE tbSA_DivisionCategory SET CategoryCode = lpad(CategoryCode, 10, '0');
